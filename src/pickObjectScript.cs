/*
 * Spinning coin pickup. Start shows the saved coin total in the coins label. On any trigger entry
 * the coin deactivates itself, adds one to the label and to PlayerPrefs "coines", and saves; for a
 * boat it also plays the pickup sound.
 */
using UnityEngine;
using UnityEngine.UI;


public class pickObjectScript : MonoBehaviour {

    Text instruction;
	GameObject scoret;

	public AudioClip gong;

	void Start () {
	
		scoret = GameObject.Find("coins");
		instruction = scoret.GetComponent<Text>();


		int objCoins = PlayerPrefs.GetInt ("coines", 0);
		instruction.text= "" + objCoins;
	}

	
	void Update () 
	{
		Renderer[] rs = GetComponentsInChildren<Renderer>();
		// Spins about the center of the first child renderer's bounds at 50 degrees per second of
		// scaled time.
		transform.RotateAround(rs[0].bounds.center, new Vector3(0,1,0), Time.deltaTime * 50);
	}


	void OnTriggerEnter(Collider c)
	{
		
		gameObject.SetActive(false);

		scoret = GameObject.Find("coins");
		instruction = scoret.GetComponent<Text>();
		int x = int.Parse(instruction.text)+1;
		instruction.text= "" + x;
		// Saved at once, so the count survives even if the scene is left before the coin is
		// destroyed.
		int objCoins = PlayerPrefs.GetInt ("coines", 0);
		PlayerPrefs.SetInt ("coines", objCoins+1);
		PlayerPrefs.Save ();
		if(c.gameObject.tag == "boat")
		{

			
			GameObject go = GameObject.Find("coinPickSound");
			AudioSource g = go.GetComponent<AudioSource>();
			g.Play();

			GetComponent<MeshRenderer> ().enabled = false;

			Destroy (gameObject, gong.length);
		}
	}
}
