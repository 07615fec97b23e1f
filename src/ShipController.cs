/*
 * Moves a boat forward every frame, shifts it between lanes at x = 6, 9 and 12, and makes it jump,
 * all driven by Lean Touch swipes. OnFingerSwipe checks the time scale and the "isTuchOn"
 * preference. It then either calls UpdateInputFromTuch for a sideways move or sets the jump flags.
 * Update reads the shared move, plus, currentX, startJump and inputJump fields to step the
 * transform. Start must run before any swipe, because it caches mTrans and groundPos and picks the
 * animated boat. SaveMe and hethSettingTime push the boat 5 units ahead and reload its speed from
 * DBManager.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean;

public class ShipController : MonoBehaviour
{
	public bool stopMoveB;
	public bool startJump;
	public AudioSource turnAudio;
	public AudioSource jumpAudio;
	private Vector2 mInput = Vector2.zero;
	/// <summary>
	/// x scales steering input and y scales throttle input; with throttle held at 0.5, the target
	/// speed gains 0.5 per second before decay.
	/// </summary>
	private Vector2 mSensitivity = new Vector2(6.0f, 1.0f);
	public Vector3 midPosition;
	public float maxTurningSpeed = 60.0f;
	public float maxMovementSpeed = 10.0f;
	public Transform[] raycastPoints;
	public GameObject boatForAnimation;
	public GameObject rbObj ;
	public GameObject boat0 ;
	public GameObject boat1 ;
	public GameObject boat2 ;
	public GameObject boat3 ;
	public LayerMask raycastMask;
	private float mSpeed = 0.0f;
	private float mSteering = 0.0f;
	private float mTargetSpeed = 0.0f;
	private float mTargetSteering = 0.0f;
	private Transform mTrans;
	public Vector3 start;
	public Vector3 end;
	private bool move;
	public GameObject lookat;
	private Vector3 pos0;
	private Quaternion rot0;
	/// <summary>
	/// Direction of the current lane change: true heads toward larger x, false toward smaller x.
	/// </summary>
	private bool plus = true ;
	private float maxJumpHeight = 7.0f;
	private float jumpSpeed = 7.0f;
	private float fallSpeed = 7.0f;
	public bool grounded = true;
	private float groundHeight;
	private Vector3 groundPos;
	/// <summary>
	/// Static, so every instance shares the lane x the boat is heading to; Start resets it to the
	/// middle lane, 9.
	/// </summary>
	public static float currentX =9f;
	public bool inputJump ;
	public float turningRate = 30.0f;
	private Quaternion _targetRotation = Quaternion.identity;

	public Vector2 input {
		get { return mInput; }
		set { mInput = value; }
	}

	public float speed { get { return mSpeed; } }
	public float steering { get { return mSteering; } }

	/// <summary>
	/// Walks from trans up through its parents and returns the first ShipController found, or null
	/// once it passes the root.
	/// </summary>
	static public ShipController Find (Transform trans)
	{
		while (trans != null)
		{
			ShipController sc = trans.GetComponent<ShipController>();
			if (sc != null) return sc;
			trans = trans.parent;
		}
		return null;
	}

	void Start(){
		// Must come first so that boatForAnimation is set before any animator lookup.
		UpdateBoatAnimationCloan ();
		currentX = 9f;
		Debug.Log("call start");
		maxMovementSpeed= DBManager.getInstance ().getBoatSpeed ();
		// A scene object named lookat must exist, because its transform is read on the next line.
		lookat = GameObject.Find ("lookat");
		pos0= lookat.transform.position;
		rot0= lookat.transform.rotation;
		groundPos = transform.position;
		mTrans = transform;
		// Setting this to "true" is what allows swipes and lane taps to be handled at all.
		PlayerPrefs.SetString("isTuchOn","true");
		PlayerPrefs.Save();

	}
	public void SetBlendedEulerAngles(Vector3 angles)
	{
		_targetRotation = Quaternion.Euler(angles);
	}

	void Update ()
	{
		// Exact float equality: the boat counts as grounded only at exactly the recorded height,
		// which holds after a jump because landing snaps y to groundPos.y.
		if (this.transform.position.y == groundPos.y )
		{
			grounded = true;

		}
		else {
			grounded = false;
		}
	

		// Throttle is forced to half every frame, so the boat keeps accelerating unless the front
		// probe blocks it.
		mInput.y = 0.5f ;

		bool frontRaycost = false;
		bool backRaycost = false;
		if(raycastPoints != null){
			foreach (Transform raycost in raycastPoints) {

				// Each probe casts 10 units down from 10 units above its point against
				// raycastMask. The first hit under the point named raycostFront or raycostBack
				// wins and ends the loop. stopMoveB sets both flags only when the current point
				// has no such hit.
				if (Physics.Raycast (raycost.position + Vector3.up * 10f, Vector3.down, 10f, raycastMask) && raycost.name == "raycostFront") {
					frontRaycost = true;
					backRaycost = false;
					break;
				} else if (Physics.Raycast (raycost.position + Vector3.up * 10f, Vector3.down, 10f, raycastMask) && raycost.name == "raycostBack") {
					backRaycost = true;
					frontRaycost = false;
					break;
				} else if(stopMoveB){
					backRaycost = true;
					frontRaycost = true;
					break;
				}
		}
		}

		if (mInput.y >= 0.0f){

			// Stop front
			if (frontRaycost){
				mInput.y = 0.0f;
			}
			 
			// Figure out the target speed and steering values
			float delta = Time.deltaTime;
			// Target speed decays faster while steering: with delta 0.02 and steering 0.3, the
			// lerp factor is 0.02 × 0.8 = 0.016.
			mTargetSpeed = Mathf.Lerp(mTargetSpeed, 0f, delta * (0.5f + Mathf.Abs(mTargetSteering)));

			mTargetSteering = Mathf.Lerp(mTargetSteering, 0f, delta * 3f);
			// A front hit zeroes the target speed; otherwise it grows by delta × 1 × 0.5.
			mTargetSpeed = frontRaycost ? 0.0f : mTargetSpeed + delta * mSensitivity.y * mInput.y;
			// Easing uses factor 8 when blocked so the boat halts quicker, and 5 otherwise.
			mSpeed = Mathf.Lerp(mSpeed, mTargetSpeed, Mathf.Clamp01(delta * (frontRaycost ? 8f : 5f)));
			// Steering is clamped to ±0.3 and scaled by speed, so a slow boat turns at only 10%
			// strength.
			mTargetSteering = Mathf.Clamp(mTargetSteering + delta * mSensitivity.x * mInput.x * (0.1f + 0.9f * mSpeed), -0.3f, 0.3f);
			mSteering = Mathf.Lerp(mSteering, mTargetSteering, delta * 5f);
			// Jump phase: the boat climbs along (0, 1, 2) × jumpSpeed per second until local y
			// reaches maxJumpHeight. It then descends along (0, −1, 2) until y drops to
			// groundPos.y, where it is snapped back, startJump is cleared and the run animation
			// resumes.
			if (startJump)
			{
				if (mTrans.localPosition.y >= maxJumpHeight)
				{
					inputJump = false;
				}

				if(inputJump){
					Vector3 jumpRotation = new Vector3(-15,0,0);
					SetBlendedEulerAngles(jumpRotation);
					mTrans.localPosition += (Vector3.up + Vector3.forward +Vector3.forward) * jumpSpeed * delta;
				}else if (!inputJump)
				{
					Vector3 rawFallRotation = new Vector3(5,0,0);  
					SetBlendedEulerAngles(rawFallRotation);
					mTrans.localPosition += (Vector3.down  + Vector3.forward +Vector3.forward) * jumpSpeed * delta;

					if (mTrans.localPosition.y <= groundPos.y )
					{
						Vector3 rawRotation = new Vector3(-3,0,0);
						SetBlendedEulerAngles(rawRotation);
						mTrans.localPosition = new Vector3(mTrans.localPosition.x, groundPos.y, mTrans.localPosition.z);
						startJump = false;
						Animator animator = boatForAnimation.GetComponent<Animator>();
						animator.CrossFade("boat run", 0);
					
					}
				}
		
				
			}
			else if (move && plus)
			{
				// Moves right at 4.9 units per second, clamped so x never passes currentX, while z
				// advances 1 unit per frame without delta scaling. For example, going from 6 to 9
				// takes about 0.61 s.
				mTrans.localPosition = new Vector3 (Mathf.Clamp(mTrans.localPosition.x + 4.9f*delta, mTrans.localPosition.x, currentX), mTrans.localPosition.y, mTrans.localPosition.z + 1f); 
				// The clamp guarantees x eventually equals currentX exactly, which ends the lane
				// change and lets swipes act again.
				if (mTrans.localPosition.x == currentX)
				{
					Debug.Log("move plus");
					Animator animator = boatForAnimation.GetComponent<Animator>();
					animator.CrossFade("boat run", 0.2f);

					move = false;
				}
			}else if ( move && !plus)
			{
				// Mirror of the rightward case: x falls toward currentX and is clamped from below.
				mTrans.localPosition = new Vector3 (Mathf.Clamp(mTrans.localPosition.x - 4.9f * delta, currentX, mTrans.localPosition.x), mTrans.localPosition.y, mTrans.localPosition.z + 1.0f); 

				if (mTrans.localPosition.x == currentX)
				{
					Debug.Log("move plus!");
					Animator animator = boatForAnimation.GetComponent<Animator>();
					animator.CrossFade("boat run", 0.2f);
					move = false;
				}

			}
			else{
				// Normal cruising: the boat advances mSpeed × maxMovementSpeed units per second.
				mTrans.localPosition =  this.mTrans.localPosition + Vector3.forward * (mSpeed *delta*maxMovementSpeed);
			}
		}
	}

	void UpdateInput()
	{
	}

	/// <summary>
	/// Button 1 moves right and button 2 moves left. Work is done only at normal time scale with
	/// touch enabled. The arrow hints are hidden, and the fire hint is shown once, after which the
	/// preference changes from 2 to 3.
	/// </summary>
	public void  UpdateInputFromTuch(int button){
		string  isTuchOn = PlayerPrefs.GetString("isTuchOn");
		Animator animator = boatForAnimation.GetComponent<Animator>();

		if(Time.timeScale == 1 && isTuchOn.Equals("true")){
			GameObject leftArrow  =  GameObject.Find("UI/TuchCanvas/left/rTuchIcon");
			leftArrow.SetActive(false);
			GameObject rightArrow  = GameObject.Find("UI/TuchCanvas/ritht/lTuchIcon");
			rightArrow.SetActive(false);


			if(PlayerPrefs.GetInt("fireTuchIcon",2) == 2){
				GameObject fireArrow  = GameObject.Find("UI/TuchCanvas/Shoot/fireTuchIcon");
				fireArrow.SetActive(true);
				PlayerPrefs.SetInt("fireTuchIcon",3);
				PlayerPrefs.Save();
			}
			float xVal = 0f;

			// Truncation maps the stored lanes 6, 9 and 12 exactly; any other value falls to the
			// default case, which targets lane 9.
			int currentXint = ((int)currentX); 
			Debug.Log("currentXint  " +  currentXint);
		

			if(button == 1)
		{
			plus = true;

			// From 9, button 1 targets 12 and starts a move; from 12 it stays at 12 with move
			// false, so Update keeps cruising.
			switch(currentXint){
			case 6: animator.CrossFade("right Move", 0);
			turnAudio.Play();
			xVal =  9f;
			move = true; 
			break;
			case 9: animator.CrossFade("right Move", 0);
			turnAudio.Play();
			xVal = 12f;
			move = true; 
			break;
			case 12:
			xVal = 12f;
			move = false; 
			break;
			default:
			xVal = 9f;
			move = true;
			break;
			}
			}else if (button == 2){

				plus = false;
				
				switch(currentXint){
				case 6: xVal = 6f;move = false;   break;
				case 9: animator.CrossFade("left move", 0);
				turnAudio.Play();

				xVal = 6f; 
				move = true;  break;
				case 12: animator.CrossFade("left move", 0);
				turnAudio.Play();

				xVal = 9f;
				move = true;   break;
				default : xVal = 9f; move = true; break;
				}
			}

			Debug.Log(move +"x move  ---==-- " + plus +"plus x int -xVal==--"+ xVal);
			// Update steers toward currentX; start and end only record the endpoints of the move.
			currentX = xVal;
			Vector3 point = new Vector3(xVal,transform.position.y,transform.position.z);
			start = transform.position;
			end = point;

		}
	}

	/// <summary>
	/// Subscribing in OnEnable and unsubscribing in OnDisable keeps the handler attached only while
	/// the component is enabled.
	/// </summary>
	protected virtual void OnEnable()
	{
		// Hook into the OnFingerSwipe event
		LeanTouch.OnFingerSwipe += OnFingerSwipe;
	}
	
	protected virtual void OnDisable()
	{
		// Unhook into the OnFingerSwipe event
		LeanTouch.OnFingerSwipe -= OnFingerSwipe;
	}

	/// <summary>
	/// A swipe counts as horizontal when |x| exceeds |y|, and as vertical in the opposite case.
	/// Left and right are ignored while a lane change is in progress. Up starts a jump only when
	/// grounded, and down only logs.
	/// </summary>
	public void OnFingerSwipe(LeanFinger finger)
	{
		// Store the swipe delta in a temp variable
		var swipe = finger.SwipeDelta;

		//swipe left button

		if (swipe.x < -Mathf.Abs(swipe.y) && !move)
		{
			print ("You swiped left!");
			string  isTuchOn = PlayerPrefs.GetString("isTuchOn");
			Debug.Log (isTuchOn);
			if(Time.timeScale == 1 && isTuchOn.Equals("true")){
			
				UpdateInputFromTuch(2);
			}
		}

		//swipe right button
		if (swipe.x > Mathf.Abs(swipe.y) && !move)
		{
			print ("You swiped right!");

			string  isTuchOn = PlayerPrefs.GetString("isTuchOn");

			if(Time.timeScale == 1 && isTuchOn.Equals("true")){
				
				UpdateInputFromTuch(1);
			}
		}
		// Swipe down?
		if (swipe.y < -Mathf.Abs(swipe.x))
		{
			print ("You swiped down!");
		}

		// Swipe up?
		if (swipe.y > Mathf.Abs(swipe.x))
		{
			string  isTuchOn = PlayerPrefs.GetString("isTuchOn");
			print (isTuchOn);
			if(Time.timeScale == 1 && isTuchOn.Equals("true")){

							if (grounded){
					
								
								jumpAudio.Play();
								// Records the take-off height, which the fall phase in Update
								// lands back on.
								groundPos = transform.position;
								inputJump = true;
								startJump = true;
								midPosition = new Vector3(transform.position.x,transform.position.y + 12.0f,transform.position.z);
								Animator animator = boatForAnimation.GetComponent<Animator>();
								animator.CrossFade("boat jump", 0);

							}
					if(PlayerPrefs.GetInt("upTuchIcon",2) == 2){
						GameObject upArrow  = GameObject.Find("UI/TuchCanvas/upTuchIcon");
						upArrow.SetActive(false);
						PlayerPrefs.SetInt("upTuchIcon",3);
						PlayerPrefs.Save();
					}
			}

		}
	}

	/// <summary>
	/// Costs 500 from the "coines" preference. With enough coins, it shows an ad, moves the boat 5
	/// units ahead, hides the SaveMe panel, restores the gameplay and touch canvases and restarts
	/// the music. It then subtracts 500 from both the displayed count and the preference, so 650
	/// becomes 150. Otherwise it opens the Store panel.
	/// </summary>
	public void  SaveMe(){
		int coines = PlayerPrefs.GetInt("coines",0);
		if (coines >= 500) {


			AdsManager.Instance.ShowUnityAds();
			Vector3 current = transform.position;
			Vector3 posc  = new Vector3 (current.x, current.y, current.z + 5.0f);

			transform.position = posc;



			PlayerPrefs.SetInt("saveMe",3);
			PlayerPrefs.Save();
			GameObject saveMe = GameObject.Find("SaveMe");
			CanvasGroup SaveMeUiGroup  = saveMe.GetComponent<CanvasGroup>();
			SaveMeUiGroup.alpha = 0f;
			SaveMeUiGroup.blocksRaycasts = false;
			SaveMeUiGroup.interactable = false;

			GameObject gamePlayMenuCanvas = GameObject.Find("GamePlayMenuCanvas");
			CanvasGroup gamePlayMenuCanvasGroup = gamePlayMenuCanvas.GetComponent<CanvasGroup>();
			gamePlayMenuCanvasGroup.alpha = 1f;
			gamePlayMenuCanvasGroup.blocksRaycasts = true;
			gamePlayMenuCanvasGroup.interactable = true;
			PlayerPrefs.SetString("isTuchOn","true");
			PlayerPrefs.Save();
			GameObject tuchCanvas = GameObject.Find("TuchCanvas");
			CanvasGroup tuchCanvasGroup = tuchCanvas.GetComponent<CanvasGroup>();
			tuchCanvasGroup.alpha = 1f;
			tuchCanvasGroup.blocksRaycasts = true;
			tuchCanvasGroup.interactable = true;

			maxMovementSpeed= DBManager.getInstance().getBoatSpeed();
			Debug.Log(",,,,,,>>>>>////>>>>");

			AudioSource[] audioComp = this.gameObject.GetComponents<AudioSource>();
			// The first AudioSource on this object is treated as the gameplay music, so at least
			// one must be attached.
			AudioSource gameplay = audioComp[0];
			gameplay.Play();
			GameObject coins = GameObject.Find("coins");
					
			Text coinText = coins.GetComponent<Text>();

			// The on-screen count is parsed independently of the preference, so its text must be a
			// plain integer or int.Parse throws.
			int coinNumber = int.Parse (coinText.text) - 500;
			Debug.Log(coinNumber);
			coinText.text = coinNumber.ToString();
			Debug.Log(coinNumber);
			PlayerPrefs.SetInt ("coines",coines-500);
			PlayerPrefs.Save ();

		} else {
			GameObject store = GameObject.Find("Store");
			CanvasGroup storeGroup  = store.GetComponent<CanvasGroup>();
			storeGroup.alpha = 1f;
			storeGroup.blocksRaycasts = true;
			storeGroup.interactable = true;

		}

	}

	/// <summary>
	/// Gives the same 5-unit push and speed reload as SaveMe, but without the coin cost or any UI
	/// changes.
	/// </summary>
	public void hethSettingTime(){
		Vector3 current = transform.position;
		Vector3 posc  = new Vector3 (current.x, current.y, current.z + 5.0f);

		transform.position = posc;
		maxMovementSpeed= DBManager.getInstance().getBoatSpeed();

	}

	/// <summary>
	/// A "Currentboat" value of 1 to 3 selects boat1 to boat3; 0, a missing key or any other value
	/// selects boat0.
	/// </summary>
	public void UpdateBoatAnimationCloan(){
		int curr = PlayerPrefs.GetInt("Currentboat");

		if (curr == 1) {
			boatForAnimation = boat1;
		} else if ( curr == 2)
		{
			boatForAnimation = boat2;
		}else if( curr == 3)
		{
			boatForAnimation = boat3;
		}else
		{
			boatForAnimation = boat0;
		}
	}
}
