/*
 * Sets motore1's volume each frame from how far the ship's vertical input is pushed, in either
 * direction.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundPitchControll : MonoBehaviour {

	public AudioSource motore1;
	public AudioSource motore2;
	public ShipController control;
	public float engineRevs;
	public float pitch1;
	public float pitch2;
	public float engineSpeed = 0.09F;
	float engineLimit = 1.0f;
	public float minSpeed = 0.2f;
	public float maxSpeed= 2.0f;
	// Use this for initialization
	void Start () 
	{
		if (!motore1.isPlaying) {
			motore1.Play ();
			motore1.volume = 0.0f;
		}
		motore1.loop = true;
	
	}
	
	// Update is called once per frame
	void Update () {
		engineRevs = control.input.y;
		engineRevs = Mathf.Clamp (engineRevs,-engineLimit,engineLimit);
		if (engineRevs > 0) {
			// Both directions use the magnitude: input 0.5 or -0.5 with maxSpeed 2 gives 1.0.
			// Input 0 is clamped up to minSpeed 0.2, so the engine keeps a floor volume.
			pitch1 = Mathf.Clamp (engineRevs * maxSpeed, minSpeed, maxSpeed);	
		} else 
		{
			pitch1 =Mathf.Clamp ((-engineRevs) * maxSpeed, minSpeed, maxSpeed);
		}
		motore1.volume = pitch1;
	}
}
