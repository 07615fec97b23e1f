/*
 * Handles a dialog's buttons: each one plays the click sound, raises a static event and then
 * destroys the popup's GameObject. The events are static, so every popup raises the same handlers;
 * listeners stay subscribed until they remove themselves.
 */
using UnityEngine;


public class Popup : MonoBehaviour {

	public static event PopupEventsHandler OnDismissDialogEvent;
	public static event PopupEventsHandler OnDialogYesBtnTouchEvent;
	public static event PopupEventsHandler OnBuyBtnTouchEvent;
	public static event PopupEventsHandler OnSelectBtnTouchEvent;

	// Use this for initialization
	void Start () {	
	}
	
	// Update is called once per frame
	void Update () {	
	}
	

	public void OnOkBtn ()
	{
		PlayBtnTouchSound ();
		
		if (OnDismissDialogEvent != null) 
		{
			OnDismissDialogEvent ();
		}

		Destroy (this.gameObject);
	}

	public void OnYesBtn ()
	{
		PlayBtnTouchSound ();

		if (OnDialogYesBtnTouchEvent != null) 
		{
			OnDialogYesBtnTouchEvent ();
		}
		
		Destroy (this.gameObject);
	}
	
	public void OnNoBtn ()
	{
		PlayBtnTouchSound ();

		// "No" raises the same dismiss event as "OK", so listeners cannot tell them apart.
		if (OnDismissDialogEvent != null) 
		{
			OnDismissDialogEvent ();
		}
		
		Destroy (this.gameObject);
	}

	public void OnBuyBtn()
	{
		PlayBtnTouchSound ();

		if (OnBuyBtnTouchEvent != null) 
		{
			OnBuyBtnTouchEvent ();
		}
		
		Destroy (this.gameObject);
	}

	public void OnSelectBtn()
	{
		PlayBtnTouchSound ();

		if (OnSelectBtnTouchEvent != null) 
		{
			OnSelectBtnTouchEvent ();
		}

		Destroy (this.gameObject);
	}


	//* Sound
	void PlayBtnTouchSound()
	{
		// Reading Instance creates a manager if none exists, so this check never skips the sound.
		if (MusicSoundManager.Instance != null) {
			MusicSoundManager.Instance.PlayBtnClickSound();	
		}
	}
}
