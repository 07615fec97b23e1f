/*
 * Drives the in-game UI for one level. Start freezes time, starts looping menu music and shows
 * lock images according to levelNum. The toggle methods switch panels and set Time.timeScale to 0
 * or 1; play switches the music clip. isEnable is shared by showHideMenu, closeMenuPopUp and
 * PauseGame, so opening one and closing another keeps them consistent. levelNum gates which scenes
 * selectedLevel may load, and loadNextLevelNow saves the highest level reached in PlayerPrefs
 * "levelNum" before loading levelName.
 */
using UnityEngine;
using UnityEngine.UI;

public class helthBar : MonoBehaviour
{
    /// <summary>
    /// True while the menu or pause panel is open. Any of the three methods that share it can close
    /// what another opened.
    /// </summary>
    public bool isEnable;
    public bool isEnableLevelSelection;
    public bool isEnableBoatSelection;
    /// <summary>
    /// When true, the next showHidePlay call starts gameplay; when false, it returns to the paused
    /// start screen.
    /// </summary>
    public bool isPlay;

    public GameObject popUpMenu;
    public GameObject levelSelectionPop;
    public GameObject boatSelectionPop;
    public GameObject levelCompleteBord;
    public GameObject directionBord;
    public GameObject totalFishbord;
    public GameObject joyImg;

	public Canvas pauseCanvas;
	public AudioClip shootSound;
	public AudioClip shootSound0;

    public string levelName;
    public int levelNum;
    public Slider volumS;
    public GameObject btnPause;
    public GameObject btnPlay;

    public GameObject btnsound;

    public Scrollbar helthBarv;
    /// <summary>
    /// Health as a percentage; the bar size is helth / 100, so helth 50 gives a half bar.
    /// </summary>
    public float helth;

	public GameObject alphabets;
	public GameObject animals;
	public GameObject birds;
	public GameObject home;

	public GameObject ship1;
	public GameObject ship2;
	public GameObject ship3;
	public GameObject ship4;

	public GameObject soundObject;

	//btn img
	public GameObject btnImg1; 
	public GameObject btnImg2;
	public GameObject btnImg3;
	public GameObject btnImg4;

    public ShipController control;

    void Start()
    {
		// The level starts frozen until showHidePlay or a menu method sets timeScale back to 1.
		Time.timeScale = 0;
		AudioListener.volume = 0.5f;
		totalFishbord.SetActive (false);
		joyImg.SetActive (false);
		btnPause.SetActive (false);

		GetComponent<AudioSource> ().volume = 0.4F;
		GetComponent<AudioSource> ().clip = shootSound0;
		GetComponent<AudioSource> ().loop = true;
		GetComponent<AudioSource> ().Play (); 

		int levelM = PlayerPrefs.GetInt ("levelNum");

		// Shows lock images for levels not yet reached. Example: levelNum 3 leaves only btnImg4
		// active, and levelNum 4 hides all four. Values above 4 leave them as set in the scene.
		if (levelNum < 2) {
			btnImg1.SetActive (false);
			btnImg2.SetActive (true);
			btnImg3.SetActive (true);
			btnImg4.SetActive (true);

			} else if (levelNum == 2) {
			btnImg1.SetActive (false);
			btnImg2.SetActive (false);
			btnImg3.SetActive (true);
			btnImg4.SetActive (true);

			}else if (levelNum == 3){
			btnImg1.SetActive (false);
			btnImg2.SetActive (false);
			btnImg3.SetActive (false);
			btnImg4.SetActive (true);
			
			}else if (levelNum == 4){
			btnImg1.SetActive (false);
			btnImg2.SetActive (false);
			btnImg3.SetActive (false);
			btnImg4.SetActive (false);
			}
    }


    void Update()
    {
    }

    /// <summary>
    /// Adds to helth rather than setting it, so negative values lower the bar. Example: 40 plus 10
    /// gives a size of 0.5.
    /// </summary>
    public void helthValueS(float value)
    {
        helth += value;
        helthBarv.size = helth / 100;

    }

    /// <summary>
    /// Closing also hides the level and boat popups and resumes time. Opening pauses time and hides
    /// the joystick and direction board.
    /// </summary>
    public void showHideMenu()
    {
        if (isEnable)
        {
            popUpMenu.SetActive(false);
            isEnable = false;
			Time.timeScale = 1;

            levelSelectionPop.SetActive(false);
            isEnableLevelSelection = false;

            boatSelectionPop.SetActive(false);
            isEnableBoatSelection = false;

			joyImg.SetActive (true);

        }
        else
		{
			Time.timeScale = 0;
            popUpMenu.SetActive(true);
			joyImg.SetActive (false);
            isEnable = true;
            directionBord.SetActive(false);
		
        }

    }

    /// <summary>
    /// Starting play swaps the looping menu clip for shootSound at volume 0.3. Stopping first makes
    /// the new clip play from its start.
    /// </summary>
    public void showHidePlay()
    {
        if (isPlay)
        {
            btnPlay.SetActive(false);
            btnsound.SetActive(false);
            totalFishbord.SetActive(true);
			joyImg.SetActive (true);
			btnPause.SetActive(true);
            Time.timeScale = 1;
            isPlay = false;

			GetComponent<AudioSource> ().Stop (); 


			soundObject.SetActive(true); 

			GetComponent<AudioSource> ().clip = shootSound;
			GetComponent<AudioSource> ().volume = 0.3F;
			GetComponent<AudioSource> ().loop = true;
			GetComponent<AudioSource> ().Play (); 
			
            

        }
        else
		{
			
			// Back to the start screen: gameplay UI hidden, play and sound buttons shown, time
			// frozen.
			directionBord.SetActive (false);
            totalFishbord.SetActive(false);
			joyImg.SetActive (false);
			btnPause.SetActive(false);
            btnPlay.SetActive(true);
            btnsound.SetActive(true);
            Time.timeScale = 0;
            isPlay = true;
			
        }
    }

    public void changVolum()
    {
        AudioListener.volume = volumS.value;
    }

    /// <summary>
    /// Plain toggles that show or hide a popup and track it in their own flags, leaving time
    /// unchanged.
    /// </summary>
    public void showLevelSelectionPop()
    {
        if (isEnableLevelSelection)
        {
            levelSelectionPop.SetActive(false);
            isEnableLevelSelection = false;
        }
        else
        {
            levelSelectionPop.SetActive(true);
            isEnableLevelSelection = true;
        }


    }

    public void showBoatSelectionPop()
    {
        if (isEnableBoatSelection)
        {
            boatSelectionPop.SetActive(false);
            isEnableBoatSelection = false;
        }
        else
        {
            boatSelectionPop.SetActive(true);
            isEnableBoatSelection = true;
        }


    }

    /// <summary>
    /// selection n loads build index n - 1, but only up to levelNum. Example: with levelNum 2,
    /// selection 3 matches no case and does nothing. From levelNum 4 up, any selection outside 1 to
    /// 4 loads index 0.
    /// </summary>
    public void selectedLevel(int selection)
    {

		int levelM = PlayerPrefs.GetInt ("levelNum");
		if (levelNum < 2) {
			switch (selection)
			{
			case 1:
				Application.LoadLevel (0);
				break;
			}
		
			} else if (levelNum == 2) {
			switch (selection)
			{
			case 1:
				Application.LoadLevel (0);
				break;
			case 2:
				Application.LoadLevel (1);
				break;
				
				
			}
			}else if (levelNum == 3){
			switch (selection)
			{
			case 1:
				Application.LoadLevel (0);
				break;
			case 2:
				Application.LoadLevel (1);
				break;
			case 3:
				Application.LoadLevel (2);
				break;
				
				
			}
			}else{
			switch (selection)
			{
			
			case 1:
				Application.LoadLevel (0);
				break;
			case 2:
				Application.LoadLevel (1);
				break;
			case 3:
				Application.LoadLevel (2);
				break;
			case 4:
				Application.LoadLevel (3);
				break;
			default:
				Application.LoadLevel (0);
				break;
			}
		}
    }

    /// <summary>
    /// All four ships are turned off first so exactly one stays active; any selection outside 1 to
    /// 4 picks ship1.
    /// </summary>
    public void selectedBoat(int selection)
    {
		ship1.SetActive (false);
		ship2.SetActive (false);
		ship3.SetActive (false);
		ship4.SetActive (false);

		switch (selection)
        {

		case 1:
				ship1.SetActive(true);
                break;
            case 2:
				ship2.SetActive(true);
                break;
			case 3:
				ship3.SetActive(true);
                break;
			case 4:
				ship4.SetActive(true);
                break;
            default:
				ship1.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Loads the scene after the one that is loaded now.
    /// </summary>
    public void loadNextLevel()
    {
        levelCompleteBord.SetActive(false);
        // Loads by build index, so scenes must be in play order in the build settings.
        Application.LoadLevel(Application.loadedLevel + 1);
    }

    public void ReloadCurrentLevel()
    {
      Application.LoadLevel(Application.loadedLevel);
    }

    public void ExitGame()
    {
        Application.Quit();
    }

    /// <summary>
    /// Keeps the saved level at its highest value before loading the named scene. Example: saved 3
    /// and levelNum 2 leaves 3.
    /// </summary>
    public void loadNextLevelNow()
    {

	int levelM = PlayerPrefs.GetInt ("levelNum");
	if (levelM < levelNum) {
			PlayerPrefs.SetInt ("levelNum",levelNum);
		}
		Application.LoadLevel(levelName);
	    	

    }

    /// <summary>
    /// Same as the closing branch of showHideMenu, but it runs whatever the current state.
    /// </summary>
    public void closeMenuPopUp()
    {
        popUpMenu.SetActive(false);
        isEnable = false;
		Time.timeScale = 1;

        levelSelectionPop.SetActive(false);
        isEnableLevelSelection = false;

        boatSelectionPop.SetActive(false);
        isEnableBoatSelection = false;

        joyImg.SetActive(true);

    }

	/// <summary>
	/// Shows or hides the pause canvas by fading its CanvasGroup and turning input on or off, not
	/// by deactivating it. It shares isEnable with the menu toggle.
	/// </summary>
	public void PauseGame()
	{
		if (isEnable) 
		{

			isEnable = false;
			Time.timeScale = 1;
			CanvasGroup canvasg = pauseCanvas.GetComponent<CanvasGroup> ();
			canvasg.alpha = 0f ;
			canvasg.blocksRaycasts  = false;
			canvasg.interactable =false;
			 
			joyImg.SetActive (true);
		} 
		else 
		{
			Time.timeScale = 0;
			CanvasGroup canvasg = pauseCanvas.GetComponent<CanvasGroup> ();
			canvasg.alpha = 1f ;
			canvasg.blocksRaycasts  = true;
			canvasg.interactable =true;
			joyImg.SetActive (false);
			isEnable = true;
		}
	}
	
}
