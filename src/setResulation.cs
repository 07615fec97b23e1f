using UnityEngine;
/// <summary>
/// Keeps the world collider's scale equal to the canvas scale.
/// </summary>
public class setResulation : MonoBehaviour
{
	public Transform WorldObject; //takes the object with a world collider
	public Transform CanvasObject; //takes the object with the canvas
	int CachedWidth; //the cached witdh 
	int CachedHeight; //the cached height
	private void Refresh()
	{ //code telling the scaler to update to the correct scale. 
		CachedWidth = Screen.width; //refreshes the width
		CachedHeight = Screen.height; //refreshed the height
		WorldObject.localScale = CanvasObject.localScale; // It changess the world collider scale to the canvas scale

	}
	void Start()
	{
		Refresh(); //refreshes the game.
		
	}
	void Update()
	{ // if the user resizes the width or the height it changes. 
		// Refreshes only on a screen size change, so a canvas scale change without a resize is not
		// copied.
		if (Screen.width == CachedWidth && Screen.height == CachedHeight)
			return;
		Refresh(); //refreshes the game
		
	}
}
