using UnityEngine;
using System.Runtime.InteropServices;



/// <summary>
/// Static wrappers for native routines linked into the iOS player; each call is skipped on every
/// other platform.
/// </summary>
public class MyPlugin
{

	
	// Importing methods from Objective C - Using Objective C Bridge code - the below lines demonstrate how
	// to call Objective C code from Unity using the new Objective C Bridging code.
	[DllImport ("__Internal")]
	private static extern void _PostTweet();
	[DllImport ("__Internal")]
	private static extern void _PostToFBWall();
	[DllImport ("__Internal")]
	private static extern void _SendFeedback();
	[DllImport ("__Internal")] 
	private static extern void _PlayVideo();



	public static void PostTweet()
	{
		Debug.Log("In PostTweet Method............");
		// "__Internal" symbols exist only in the built iOS player binary, so calling them in an
		// editor or on another platform would fail to resolve; only the iOS player makes the call.
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{

			_PostTweet();
		}
	}

	public static void PostToFBWall()
	{
		Debug.Log("In Post to FB Method............");
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			
			_PostToFBWall();
		}
	}

	public static void SendFeedback()
	{
		Debug.Log("In SendFeedback Method............");
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			
			_SendFeedback();
		}
	}
	public static void PlayVideo()
	{
		Debug.Log("In PlayVideo Method............");
		if (Application.platform == RuntimePlatform.IPhonePlayer)
		{
			
			_PlayVideo();
		}
	}

}
