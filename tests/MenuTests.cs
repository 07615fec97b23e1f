/*
 * Drives the menu, music, dialog, hint and ad scripts through the scene host and checks what they
 * leave behind: time scale, listener volume, clips, active flags, saved preferences and the level
 * or quit request. Helpers build the objects each script looks up, then play one frame so that
 * start-up work has happened before any assert. Mute states go through DBManager and dialog events
 * are static, so the tests that touch them reset or unhook what they change.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class MenuTests : SceneTest
{
	/// <summary>
	/// Sound(name) can only find children listed here, since Music() creates exactly these under
	/// the manager.
	/// </summary>
	static readonly string[] sounds = { "BGMusic", "BGMusicNormal", "BGMusicWar", "BtnSound", "SoundHorn", "SoundRageOfBlades", "SoundWin", "SoundSinkingShip" };

	static AudioSource Sound(string name) { return GameObject.Find("MusicSoundManager/" + name).GetComponent<AudioSource>(); }

	static MusicSoundManager Music()
	{
		// The children are made before the manager is added, so they already exist whenever it
		// looks them up.
		foreach (string name in sounds) Make("MusicSoundManager/" + name).AddComponent<AudioSource>();
		MusicSoundManager music = GameObject.Find("MusicSoundManager").AddComponent<MusicSoundManager>();
		Host.Frame(1f / 60f);
		return music;
	}

	helthBar Menus(int levelNum)
	{
		GameObject g = Make("menus");
		g.AddComponent<AudioSource>();
		helthBar menus = g.AddComponent<helthBar>();
		// Reflection gives every public GameObject field an object of the same name, so the
		// buttons, popups and ships the menu toggles all exist and the asserts can read activeSelf
		// on them.
		foreach (var field in typeof(helthBar).GetFields().Where(f => f.FieldType == typeof(GameObject))) field.SetValue(menus, Make(field.Name));
		menus.pauseCanvas = Make("pause").AddComponent<Canvas>();
		menus.pauseCanvas.gameObject.AddComponent<CanvasGroup>();
		menus.shootSound = new AudioClip();
		menus.shootSound0 = new AudioClip();
		menus.volumS = Make("volume").AddComponent<Slider>();
		menus.helthBarv = Make("health").AddComponent<Scrollbar>();
		menus.levelNum = levelNum;
		Host.Frame(1f / 60f);
		return menus;
	}

	[Fact]
	public void StartGameAsksForTheGameScene()
	{
		Make("menu").AddComponent<sUIManager>().StartGame();
		Assert.Equal("babyShipGame", Application.levelAsked);
	}

	[Fact]
	public void GameMenusStartFrozenAndRunPlayPauseAndVolume()
	{
		helthBar menus = Menus(2);
		AudioSource music = menus.GetComponent<AudioSource>();
		// Right after start-up the menus are expected frozen: time scale 0, listener at 0.5, the
		// idle clip shootSound0 playing, and only the third and fourth button images shown.
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Same(menus.shootSound0, music.clip);
		Assert.True(music.isPlaying);
		Assert.Equal(new[] { false, false, true, true }, new[] { menus.btnImg1, menus.btnImg2, menus.btnImg3, menus.btnImg4 }.Select(b => b.activeSelf));

		// isPlay is set first so the next showHidePlay takes the play branch; the second call then
		// pauses again.
		menus.isPlay = true;
		menus.showHidePlay();
		Assert.Equal(1f, Time.timeScale);
		Assert.Same(menus.shootSound, music.clip);
		Assert.Equal(0.3f, music.volume);
		Assert.True(menus.btnPause.activeSelf);
		menus.showHidePlay();
		Assert.Equal(0f, Time.timeScale);
		Assert.True(menus.btnPlay.activeSelf);

		menus.showHideMenu();
		Assert.True(menus.popUpMenu.activeSelf);
		// The second showHideMenu closes the popup and leaves the game running at time scale 1.
		menus.showHideMenu();
		Assert.Equal(1f, Time.timeScale);
		Assert.False(menus.popUpMenu.activeSelf);
		menus.showLevelSelectionPop();
		menus.closeMenuPopUp();
		Assert.False(menus.levelSelectionPop.activeSelf);

		menus.PauseGame();
		Assert.Equal(0f, Time.timeScale);
		Assert.Equal(1f, menus.pauseCanvas.GetComponent<CanvasGroup>().alpha);
		menus.PauseGame();
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal(0f, menus.pauseCanvas.GetComponent<CanvasGroup>().alpha);

		menus.volumS.value = 0.8f;
		menus.changVolum();
		Assert.Equal(0.8f, AudioListener.volume);
		// A health of 40 is expected to give a bar size of 0.4.
		menus.helthValueS(40f);
		Assert.Equal(0.4f, menus.helthBarv.size);
	}

	[Fact]
	public void LevelChoiceLoadsOnlyUnlockedLevels()
	{
		helthBar menus = Menus(2);
		// With levelNum 2, choosing level 3 asks for nothing and choosing level 2 asks for build
		// index 1; with levelNum 5, choosing 9 asks for index 0.
		menus.selectedLevel(3);
		Assert.Null(Application.levelAsked);
		menus.selectedLevel(2);
		Assert.Equal(1, Application.levelAsked);
		menus.levelNum = 5;
		menus.selectedLevel(9);
		Assert.Equal(0, Application.levelAsked);
	}

	[Fact]
	public void NextLevelSavesProgressReloadAndExit()
	{
		helthBar menus = Menus(3);
		menus.levelName = "level4";
		// Saved progress is 2 and levelNum is 3, so the save moves up to 3; with levelNum then set
		// to 1 the saved value stays 3 rather than dropping.
		PlayerPrefs.SetInt("levelNum", 2);
		menus.loadNextLevelNow();
		Assert.Equal(3, PlayerPrefs.GetInt("levelNum"));
		Assert.Equal("level4", Application.levelAsked);
		menus.levelNum = 1;
		menus.loadNextLevelNow();
		Assert.Equal(3, PlayerPrefs.GetInt("levelNum"));

		// With loaded level 2, the next level is index 3 and a reload asks for 2 again.
		Application.loadedLevel = 2;
		menus.loadNextLevel();
		Assert.Equal(3, Application.levelAsked);
		Assert.False(menus.levelCompleteBord.activeSelf);
		menus.ReloadCurrentLevel();
		Assert.Equal(2, Application.levelAsked);
		menus.ExitGame();
		Assert.True(Application.quit);
	}

	[Fact]
	public void BoatChoiceLeavesExactlyOneShipActive()
	{
		helthBar menus = Menus(1);
		GameObject[] ships = { menus.ship1, menus.ship2, menus.ship3, menus.ship4 };
		menus.selectedBoat(3);
		Assert.Equal(new[] { menus.ship3 }, ships.Where(s => s.activeSelf));
		// A boat number outside 1 to 4 is expected to leave only the first ship active.
		menus.selectedBoat(9);
		Assert.Equal(new[] { menus.ship1 }, ships.Where(s => s.activeSelf));
	}

	[Fact]
	public void MusicPlaysAndMutesAreKeptThroughDBManager()
	{
		Image musicButton = Make("BtnMusic").AddComponent<Image>(), soundButton = Make("BtnSound").AddComponent<Image>();
		MusicSoundManager music = Music();
		Assert.True(Sound("BGMusic").isPlaying);

		music.MuteMusic();
		Assert.False(Sound("BGMusic").isPlaying);
		Assert.Equal(1, DBManager.getInstance().getMusicMutedStatus());
		Assert.Equal("Settings/music_off", musicButton.sprite.name);
		music.MuteSounds();
		Assert.Equal("Settings/sound_off", soundButton.sprite.name);
		music.PlayHornSound();
		Assert.False(Sound("SoundHorn").isPlaying);

		// After the reset both statuses are stored as muted before Music() runs, so the new
		// manager starts with background music silent and each Mute call turns its channel back
		// on.
		Host.Reset();
		DBManager.getInstance().setMusicMutedStatus(1);
		DBManager.getInstance().setSoundsMutedStatus(1);
		Make("BtnMusic").AddComponent<Image>();
		soundButton = Make("BtnSound").AddComponent<Image>();
		music = Music();
		Assert.False(Sound("BGMusic").isPlaying);
		music.MuteSounds();
		Assert.Equal(0, DBManager.getInstance().getSoundsMutedStatus());
		Assert.Equal("Settings/sound_on", soundButton.sprite.name);
		music.PlayHornSound();
		Assert.True(Sound("SoundHorn").isPlaying);
		music.MuteMusic();
		Assert.True(Sound("BGMusic").isPlaying);
	}

	[Fact]
	public void WarNormalWinAndSinkingSwitchTheirSounds()
	{
		MusicSoundManager music = Music();
		music.playWarMusic();
		Assert.True(Sound("BGMusicWar").isPlaying);
		music.playNormalBgMusic();
		Assert.False(Sound("BGMusicWar").isPlaying);
		Assert.True(Sound("BGMusicNormal").isPlaying);
		music.PlayRageOfBladesSound();
		music.PlaySinkingShipSound();
		Assert.False(Sound("SoundRageOfBlades").isPlaying);
		Assert.True(Sound("SoundSinkingShip").isPlaying);
		music.playWarMusic();
		music.PlayWinSound();
		Assert.False(Sound("BGMusicWar").isPlaying);
		Assert.False(Sound("SoundSinkingShip").isPlaying);
		Assert.True(Sound("SoundWin").isPlaying);
	}

	[Fact]
	public void DialogButtonsRaiseTheirEventsAndCloseIt()
	{
		Music();
		string raised = "";
		PopupEventsHandler dismiss = () => raised += "dismiss ", yes = () => raised += "yes ", buy = () => raised += "buy ", select = () => raised += "select ";
		Popup.OnDismissDialogEvent += dismiss;
		Popup.OnDialogYesBtnTouchEvent += yes;
		Popup.OnBuyBtnTouchEvent += buy;
		Popup.OnSelectBtnTouchEvent += select;
		try {
			// Ok and No both raise the dismiss event, which is why the expected text holds
			// "dismiss" twice; each popup is checked after one frame with Unity's overloaded
			// equality, which treats a destroyed object as null.
			foreach (System.Action<Popup> press in new System.Action<Popup>[] { p => p.OnOkBtn(), p => p.OnNoBtn(), p => p.OnYesBtn(), p => p.OnBuyBtn(), p => p.OnSelectBtn() }) {
				Popup popup = new GameObject("dialog").AddComponent<Popup>();
				press(popup);
				Host.Frame(1f / 60f);
				Assert.True(popup == null);
			}
		} finally {
			// The events are static, so the handlers come off in finally even when an assert
			// fails; otherwise they would keep firing in later tests.
			Popup.OnDismissDialogEvent -= dismiss;
			Popup.OnDialogYesBtnTouchEvent -= yes;
			Popup.OnBuyBtnTouchEvent -= buy;
			Popup.OnSelectBtnTouchEvent -= select;
		}
		Assert.Equal("dismiss dismiss yes buy select ", raised);
		Assert.True(Sound("BtnSound").isPlaying);
	}

	[Fact]
	public void SwipeHintsShowTheFirstTimeOnly()
	{
		// Both icons start inactive; the first uiHandel is expected to show them, and a second
		// one, added after the first has run, to hide them.
		GameObject left = Make("UI/TuchCanvas/left/rTuchIcon", false), right = Make("UI/TuchCanvas/ritht/lTuchIcon", false);
		Make("hints").AddComponent<uiHandel>();
		Host.Frame(1f / 60f);
		Assert.True(left.activeSelf && right.activeSelf);
		Make("hints").AddComponent<uiHandel>();
		Host.Frame(1f / 60f);
		Assert.False(left.activeSelf || right.activeSelf);
	}

	[Fact]
	public void AdsButtonShowsAnAd()
	{
		Make("adsButton").AddComponent<startAppAdsShow>().showAdsClick();
		Assert.Equal(1, Advertisement.shown);
	}
}
