/*
 * When a collider enters this trigger and laterInderx exceeds the "objNumber" preference,
 * stopPoint is placed at pointA, both stopPoint and policeBoat are shown, and moveObj slides from
 * pointA to pointB over 3 seconds. Otherwise both objects are hidden.
 */
using UnityEngine;
using System.Collections;

public class ShipSimpleMove : MonoBehaviour
{
	public Transform pointB;
	public Transform pointA;
	public Transform moveObj;
	public int laterInderx;
	public GameObject stopPoint;
	public GameObject policeBoat;

	void Start ()
	{

	}

	IEnumerator MoveObject(Transform thisTransform, Vector3 startPos, Vector3 endPos, float time)
	{
		var i=0.0f;
		var rate= 1.0f/time;
		// i rises by deltaTime / time each frame; Lerp clamps at 1, so the last frame lands on
		// endPos even if i overshoots. With time 3 and delta 0.02, this takes about 150 frames.
		while(i < 1.0f){
			i += Time.deltaTime * rate;
			thisTransform.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

	IEnumerator OnTriggerEnter(Collider c){

		if (laterInderx != PlayerPrefs.GetInt("objNumber") && laterInderx - PlayerPrefs.GetInt("objNumber") > 0) {
			stopPoint.SetActive(true);
			stopPoint.transform.position = pointA.position;
			policeBoat.SetActive(true);
			yield return StartCoroutine(MoveObject(moveObj, pointA.position, pointB.position, 3.0f));
		} 
		else 
		{
			stopPoint.SetActive(false);
			policeBoat.SetActive(false);
		}
	}
}
