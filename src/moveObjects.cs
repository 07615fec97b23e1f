/*
 * Spawns 25 copies of prefebObj under parentobj, one after another. Each slides from startPoint to
 * its own x slot in half a second.
 */
using UnityEngine;
using System.Collections;

public class moveObjects : MonoBehaviour {

	public Transform pointA;
	public Transform pointB;
	public Transform thisTransform;
	public Transform startPoint;

	public GameObject prefebObj;
	public GameObject parentobj;
    /// <summary>
    /// Start runs as a coroutine; yielding on MoveObject makes each spawn wait until the previous
    /// move ends.
    /// </summary>
    IEnumerator Start()
    {

        for (int i = 0; i < 25; i++)
        {
            // Slots are 55 units apart: i = 0 gives x = -310, and i = 24 gives x = 1010.
            float xpos = -310 + i * 55;
            Vector3 endPosition = new Vector3(xpos, 0f, 0f);

            GameObject ProjectileToBeSpawn = Instantiate(prefebObj, parentobj.transform.position, Quaternion.identity) as GameObject;
            ProjectileToBeSpawn.transform.parent = parentobj.transform;
            yield return   StartCoroutine(MoveObject(ProjectileToBeSpawn.transform, startPoint.position, endPosition, 0.5f));
            
       }
    }

    
    IEnumerator MoveObject(Transform thisTransform1, Vector3 startPos, Vector3 endPos, float time)
   {
		var i= 0.0f;
		// For a 0.5 s move the rate is 2, so i reaches 1 after about 0.5 s. Vector3.Lerp clamps i,
		// so the object ends exactly on endPos.
		var rate= 1.0f/time;
		while (i < 1.0f) 
		{
			i += Time.deltaTime * rate;
			thisTransform1.position = Vector3.Lerp(startPos, endPos, i);
			yield return null;
		}
	}

}
