/*
 * Scene-wide pool reached through the static current field. Start creates three left paths, three
 * right paths and three fish, and places them and the first three letters at the matching point
 * objects. getPooledObjects reuses the first inactive object in bullets, or adds a new poolingFish
 * when willGrow allows. The index getters return the pre-built objects directly.
 */
using UnityEngine;
using System.Collections.Generic;

public class objectPooler : MonoBehaviour {


	/// <summary>
	/// Set in Awake, so other scripts can read it from their own Start. If several poolers exist,
	/// the one whose Awake runs last wins.
	/// </summary>
	public static objectPooler current;
	public GameObject poolingFish;
	public GameObject poolingPath;
	public List<GameObject> letters;
	private List<GameObject> bullets;
	
	//paths point
		public List<GameObject> pathsR;
		public List<GameObject> pathsL;
	
	//end paths point
		public List<GameObject> fishes;
	public List<GameObject> fishesPoint;
	public List<GameObject> pathLPoint;
	public List<GameObject> pathRPoint;
	
	
	public List<GameObject> latterPoint;
	
	/// <summary>
	/// Not read by the code here; pool sizes are fixed at three, and bullets grows on demand.
	/// </summary>
	public int poolAmount = 20;
	public bool willGrow = true;

	void Awake()
	{
		current = this;
	}
	void Start () 
	{

				
		// bullets is created here, so getPooledObjects must not be called before this Start runs.
		bullets = new List<GameObject> ();

		 // These replace any lists assigned in the inspector; letters is not replaced and must
		 // come from the inspector.
		 pathsL = new List<GameObject> ();
		 pathsR = new List<GameObject> ();
		 fishes = new List<GameObject> ();

		for(int i = 0; i < 3; i++)
		{

			
			GameObject obj = (GameObject)Instantiate(poolingPath);
				pathsL.Add (obj);
			
		}
		for(int i = 0; i < 3; i++)
		{
			
			GameObject obj = (GameObject)Instantiate(poolingPath);
			pathsR.Add (obj);
			
		}
				
				
		for(int i = 0; i < 3; i++)
		{
			
			GameObject obj = (GameObject)Instantiate(poolingFish);
			fishes.Add (obj);
			
		}


		// Needs at least three entries in each point list and in letters, or indexing throws
		// ArgumentOutOfRangeException.
		pathsL [0].transform.position = pathLPoint [0].transform.position;
		pathsL [1].transform.position = pathLPoint [1].transform.position;
		pathsL [2].transform.position = pathLPoint [2].transform.position;

		pathsR [0].transform.position = pathRPoint [0].transform.position;
		pathsR [1].transform.position = pathRPoint [1].transform.position;
		pathsR [2].transform.position = pathRPoint [2].transform.position;

		fishes [0].transform.position = fishesPoint [0].transform.position;
		fishes [1].transform.position = fishesPoint [1].transform.position;
		fishes [2].transform.position = fishesPoint [2].transform.position;

		letters [0].transform.position = latterPoint [0].transform.position;
		letters [1].transform.position = latterPoint [1].transform.position;
		letters [2].transform.position = latterPoint [2].transform.position;
	}
	
	
	/// <summary>
	/// The search is linear from index 0. Because bullets starts empty, the first call always
	/// instantiates; with willGrow false and every object active, it returns null.
	/// </summary>
	public GameObject getPooledObjects()
	{
		for(int i = 0; i < bullets.Count; i++)
		{
			if(!bullets[i].activeInHierarchy)  // if !active
			{
				return bullets[i];
			}
		}

		if(willGrow) // if no object available and can create new
		{
			GameObject obj = (GameObject)Instantiate(poolingFish); 
			bullets.Add(obj);
			return obj;
			
		}
		return null;
	}

	/// <summary>
	/// Indices outside 0 to 2 throw, since each path and fish list holds three objects.
	/// </summary>
	public GameObject getPooledObjectsPathR(int indexNum)
	{
	
		return pathsR [indexNum];


	}

	public GameObject getPooledObjectsPathL(int indexNum)
	{
	
		return pathsL [indexNum];
	}

public GameObject getPooledObjectsFish(int indexNum)
	{
	
		return fishes [indexNum];
	}

public GameObject getPooledObjectsLetters(int indexNum)
	{
	
	return letters [indexNum];
	}

}
