/*
 * Each frame, sets the trail alpha to the linked controller's speed; with no controller assigned,
 * the alpha is left unchanged.
 */
using UnityEngine;

[RequireComponent(typeof(ImprovedTrail))]
public class ShipTrail : MonoBehaviour
{
	public ShipController control;
	ImprovedTrail mTrail;
	void Start ()
	{
		mTrail = GetComponent<ImprovedTrail>();
	}

	void Update ()
	{
		if (control != null) mTrail.alpha = control.speed;
	}
}
