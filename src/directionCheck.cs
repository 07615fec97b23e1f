using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Only holds a text and a canvas reference; it has no behaviour.
/// </summary>
public class directionCheck : MonoBehaviour {
	private bool directionRight;
	public Text debugText;
	public Canvas direction;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
