using UnityEngine;

public class sUIManager : MonoBehaviour {

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void StartGame()
	{
		// Loads by scene name, so "babyShipGame" must be in the build settings.
		Application.LoadLevel ("babyShipGame");	
	}
}
