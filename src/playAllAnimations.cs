using UnityEngine;

/// <summary>
/// Only exposes an object array; Start and Update are empty.
/// </summary>
public class playAllAnimations : MonoBehaviour {

	public GameObject[] objary;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
