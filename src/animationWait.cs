/*
 * Start gives the Animator a random speed between 0.7 and 2, then waits a further random 0.7 to 2
 * seconds, with nothing following the wait.
 */
using UnityEngine;
using System.Collections;

public class animationWait : MonoBehaviour
{

	IEnumerator Start () {
		var animator =  GetComponent <Animator> ();
		animator.speed = UnityEngine.Random.Range(0.7f, 2.0f);
		yield return  new WaitForSeconds (UnityEngine.Random.Range(0.7f, 2.0f));

		
	}
	
	void Update () 
	{	
		
	}

	/// <summary>
	/// Only yields a one-second delay.
	/// </summary>
	IEnumerator WaitOneSecond() {
		
		yield return new WaitForSeconds(1);
	}

}
