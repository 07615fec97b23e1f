/*
 * Fills the bar by changingTime per second and disables itself once the fill reaches 1; a rate of
 * 0.2 fills it in 5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TimerHandler : MonoBehaviour
{
	public Image timerBar; 
	public float changingTime;

	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
		timerBar.fillAmount +=changingTime * Time.deltaTime;
		if (timerBar.fillAmount >= 1)
		{

			this.enabled =false;
		}
	}
}
