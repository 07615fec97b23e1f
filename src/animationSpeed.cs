/*
 * At start, gives the Animator on this object a random playback speed between 0.7 and 2.
 */
using UnityEngine;

public class animationSpeed : MonoBehaviour {

	void Start () {
		var animator =  GetComponent <Animator> ();
		animator.speed = UnityEngine.Random.Range(0.7f, 2.0f);

		
	}
	
	void Update () 
	{	
		
	}

}
