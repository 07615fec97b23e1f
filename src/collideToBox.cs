/*
 * Runs when a collider enters this object's trigger. For a collider named LetterPlace it adds one
 * to the score and missing labels and stores the highest objNumber reached in PlayerPrefs. If that
 * collider is also tagged ship, it plays a gong and particle effects and hides this object by
 * zeroing its scale. For the object named endObject it also stops the ship, hides canobj, shows
 * each prefab in objary in turn at locationLetter, then shows an ad if one is ready and restores
 * both canvases. The object is then moved to the origin.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.Advertisements;

///////////////////////////////////////////
// target enter between ship its all caulculation
//////////////////////////////////////////
public class collideToBox : MonoBehaviour
{
	Text instruction;
	Text lblMissing;
	Text lbltotalPick;
	public Text testText;
	public GameObject scoret;
	public GameObject missBord;
	public GameObject btnNext;
	public GameObject levelCompleteBord;
	public GameObject MainBord;
	public GameObject totalPick;
	public GameObject giftBox;
	public GameObject tmpJou;
	public string levelName;
	public GameObject locationLetter;
	public int objNumber;
	public int levelNum;
	public string endObject;

	public	Canvas canobj;
	public	Canvas totalPickCan;
	public ShipController control;

	public GameObject[] objary;
	public AudioClip gong;

	/// <summary>
	/// A saved objNumber of 26 or more is reset to 0.
	/// </summary>
	void Start ()
	{
		Advertisement.Initialize ("YOUR_GAME_ID",false);
		if (PlayerPrefs.GetInt ("objNumber") >= 26) {
			PlayerPrefs.SetInt ("objNumber", 0);
		}
	}

	void Update ()
	{
		Renderer[] rs = GetComponentsInChildren<Renderer> ();
	}

	/// <summary>
	/// Unity runs an IEnumerator OnTriggerEnter as a coroutine, so the yields below pause this
	/// handler across frames without blocking the game.
	/// </summary>
	IEnumerator OnTriggerEnter(Collider c)
    {
		if (c.name == "LetterPlace") 
		{
			print(c.name);
			instruction = scoret.GetComponent<Text> ();
			// int.Parse throws if the label does not hold a plain integer, so the labels must
			// start with a number such as "0".
			int x = int.Parse (instruction.text) + 1;
			instruction.text = "" + x;

			// Only raises the saved value: with 5 stored, objNumber 3 leaves 5 in place.
			if (objNumber > PlayerPrefs.GetInt ("objNumber")) {
				PlayerPrefs.SetInt ("objNumber", objNumber);
			} 

			lblMissing = missBord.GetComponent<Text> ();
			int xm = int.Parse (lblMissing.text) + 1;
			lblMissing.text = "" + xm;


			if (c.gameObject.tag == "ship") {
				
				GetComponent<AudioSource> ().PlayOneShot (gong, 1F); 
				GetComponent<AudioSource> ().Play ();

				GameObject go1 = GameObject.Find ("Eff_Heal_2_oneShot");
				GameObject go2 = GameObject.Find ("ring1");
				if (!go2.GetComponent<ParticleSystem> ().isPlaying) {
					go2.GetComponent<ParticleSystem> ().Play ();
				}



				go1.transform.position = new Vector3 (gameObject.transform.position.x, gameObject.transform.position.y + 1f, gameObject.transform.position.z);
				// Zero scale hides the object while this coroutine keeps running on it.
				gameObject.transform.localScale = Vector3.zero;
				if (gameObject.name == endObject) 
				{
					if (control != null) 
					{
						control.stopMoveB =true;
					}

					tmpJou.SetActive(false);

					yield return new WaitForSeconds(1.0f);
					CanvasGroup canvasg = canobj.GetComponent<CanvasGroup> ();
					canvasg.alpha = 0f ;
					canvasg.blocksRaycasts  = false;
					canvasg.interactable =false;

					int callNum = 0;
					// Each prefab is spawned, left visible for the wait, then destroyed, so only
					// one shows at a time. The tenth one (callNum 9) is placed 2 units higher.
					foreach ( GameObject obj in objary)
					{
					GameObject t =	Instantiate( obj ) as GameObject ;
					Vector3 positionObj = locationLetter.transform.position;

						if (callNum == 9) 
						{
							t.transform.position = new Vector3 (positionObj.x,positionObj.y+2f,positionObj.z);
						}
						else 
						{
							t.transform.position = new Vector3 (positionObj.x,positionObj.y,positionObj.z);
						}


						// On levels 1 and 2 the copy takes locationLetter's yaw but keeps its own
						// pitch and roll.
						if (levelNum <= 2) 
						{
							Vector3  tEuler = locationLetter.transform.rotation.eulerAngles;
							Vector3  cEuler = t.transform.rotation.eulerAngles;

							Vector3 newRotation = new Vector3 (cEuler.x,tEuler.y,cEuler.z);
							t.transform.rotation = Quaternion.Euler (newRotation);
						}
					callNum ++;

					// Level 4 shows each prefab for 5 seconds; other levels show each for 1
					// second.
					if (levelNum == 4)
					{
						yield return new WaitForSeconds(5.0f);
					}else
					{
						yield return new WaitForSeconds(1f); 
					}
					Destroy( t) ; 
					}
					
					
					print (Advertisement.isReady ());
					if (Advertisement.isReady ()) 
					{
						Advertisement.Show ();
					}
					CanvasGroup canvasg1 = totalPickCan.GetComponent<CanvasGroup> ();
					canvasg1.alpha = 1f ;
					canvasg1.blocksRaycasts  = true;
					canvasg1.interactable =true;
					CanvasGroup canvasg2 = canobj.GetComponent<CanvasGroup> ();
					canvasg2.alpha = 1f ;
					canvasg2.blocksRaycasts  = true;
					canvasg2.interactable =true;
				yield return new WaitForSeconds(2f);
				}
				transform.position = new Vector3 (0, 0, 0);
			} 
		}
	}



}
