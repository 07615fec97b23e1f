/*
 * Holds an assignable shootSound clip that is null by default; Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class audioControll : MonoBehaviour {

	public AudioClip shootSound =null;
	void Start ()
	{
	}
	
	void Update () {
	}
}
