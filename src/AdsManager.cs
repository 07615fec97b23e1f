using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// If no instance exists, Instance creates a GameObject named "AdsManager" holding this component,
/// which initializes Unity Ads when it wakes.
/// </summary>
public class AdsManager : MonoBehaviour
{
	private static AdsManager INSTANCE = null;

	public static AdsManager Instance
	{
		get {
			if (INSTANCE == null) {
				INSTANCE = new GameObject("AdsManager").AddComponent<AdsManager>();
			}
			return INSTANCE;
		}
	}

	void Awake()
	{
		Advertisement.Initialize ("YOUR_GAME_ID",false);
	}

	/// <summary>
	/// The ad shows only if one is ready.
	/// </summary>
	public void ShowUnityAds()
	{
		if (Advertisement.isReady ()) {
			Advertisement.Show ();
		}
	}
}
