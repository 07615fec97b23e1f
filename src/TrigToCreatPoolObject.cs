/*
 * Whenever any collider enters, takes a left and a right path piece and a fish for indexNum, plus
 * a letter for letterNum, from the shared objectPooler. Each one is placed at its marker object's
 * position. Letters 10 to 17 are then turned to yaw 174 and letters 18 to 26 to yaw 0, keeping
 * their other angles; all other letters keep their pooled rotation.
 */
using UnityEngine;
public class TrigToCreatPoolObject : MonoBehaviour 
{
	
	public int indexNum ;
	public int letterNum;
	public GameObject pathL ;
	public GameObject pathR ;
	public GameObject fish ;
	public GameObject latter;
	public float firetime = 0.5f;

	void Start ()
	{
		
	}

	void Fire()
	{
		// Copies this object's position and rotation onto a generic pooled object, and returns
		// without change if the pool yields null.
		GameObject pooledObject = objectPooler.current.getPooledObjects();
		
		if (pooledObject == null) {
			
			return;
		}
		pooledObject.transform.position = transform.position;
		pooledObject.transform.rotation = transform.rotation;
	}
	 




	void OnTriggerEnter(Collider c)

	{
			// These results are used without a null check, so each pool must yield an object.
			GameObject pooledPathL = objectPooler.current.getPooledObjectsPathL(indexNum);
			GameObject pooledPathR = objectPooler.current.getPooledObjectsPathR(indexNum);
		GameObject pooledFish = objectPooler.current.getPooledObjectsFish(indexNum);
		GameObject pooledLetter = objectPooler.current.getPooledObjectsLetters(letterNum);
		pooledPathL.transform.position = pathL.transform.position;
		pooledPathR.transform.position = pathR.transform.position;
		pooledFish.transform.position = fish.transform.position;
		pooledLetter.transform.position = latter.transform.position;	

		if (letterNum >= 10 && letterNum < 18) {
			Vector3 eulerAngles = pooledLetter.transform.rotation.eulerAngles;
			eulerAngles  = new Vector3(eulerAngles.x, 174,  eulerAngles.z );

			pooledLetter.transform.rotation = Quaternion.Euler(eulerAngles);
		}else if (letterNum >= 18 &&  letterNum <= 26){
			Vector3 eulerAngles = pooledLetter.transform.rotation.eulerAngles;
			eulerAngles  = new Vector3(eulerAngles.x, 0,  eulerAngles.z );
			
			pooledLetter.transform.rotation = Quaternion.Euler(eulerAngles);
		}
	}	 
	 
		 
}
