using UnityEngine;


public class startAppAdsShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Can be wired to a button; its body is empty.
	/// </summary>
	public void showAdsClick()
	{
	}
	// Update is called once per frame
	void Update () {
	
	}
}
