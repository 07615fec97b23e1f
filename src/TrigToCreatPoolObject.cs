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
		// Returns without doing anything when the pool has no object to give.
		GameObject gameObject = objectPooler.current.getPooledObjects();
		
		if (gameObject == null) {
			
			return;
		}
		gameObject.transform.position = transform.position;
		gameObject.transform.rotation = transform.rotation;
	}
	 




	/// <summary>
	/// Each entry moves pooled left path, right path and fish objects (by indexNum), and a letter
	/// (by letterNum), onto the marker objects.
	/// </summary>
	void OnTriggerEnter(Collider c)

	{
			GameObject gameObject = objectPooler.current.getPooledObjectsPathL(indexNum);
			GameObject gameObject2 = objectPooler.current.getPooledObjectsPathR(indexNum);
		GameObject gameObject3 = objectPooler.current.getPooledObjectsFish(indexNum);
		GameObject gameObject5 = objectPooler.current.getPooledObjectsLetters(letterNum);
		gameObject.transform.position = pathL.transform.position;
		gameObject2.transform.position = pathR.transform.position;
		gameObject3.transform.position = fish.transform.position;
		gameObject5.transform.position = latter.transform.position;	

		// Letters 10 to 17 are turned to y 174 and 18 to 26 to y 0. Other letters keep their
		// pooled rotation.
		if (letterNum >= 10 && letterNum < 18) {
			Vector3 eulerAngles = gameObject5.transform.rotation.eulerAngles;
			eulerAngles  = new Vector3(eulerAngles.x, 174,  eulerAngles.z );

			gameObject5.transform.rotation = Quaternion.Euler(eulerAngles);
		}else if (letterNum >= 18 &&  letterNum <= 26){
			Vector3 eulerAngles = gameObject5.transform.rotation.eulerAngles;
			eulerAngles  = new Vector3(eulerAngles.x, 0,  eulerAngles.z );
			
			gameObject5.transform.rotation = Quaternion.Euler(eulerAngles);
		}
	}	 
	 
		 
}
