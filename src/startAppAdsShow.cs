using UnityEngine;


public class startAppAdsShow : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	/// <summary>
	/// Can be wired to a button; it shows an ad through AdsManager.
	/// </summary>
	public void showAdsClick()
	{
		AdsManager.Instance.ShowUnityAds();
	}
	// Update is called once per frame
	void Update () {
	
	}
}
