/*
 * Checks ShipController in a scene built on the stub engine. Each test gets the touch icons, an
 * object named lookat, and a boat at x 9 with four child models, each holding an Animator, plus
 * two AudioSources. A test then plays frames and delivers swipes through Lean Touch. It asserts on
 * the boat's position, the Animator state of boat0 (or of the chosen model), which icons are
 * active, PlayerPrefs, canvas alphas and the count of ads shown.
 */
using Lean;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class BoatTests : SceneTest
{
	readonly ShipController ship;
	readonly Animator animator;

	/// <summary>
	/// Every field ShipController needs is set here, before any Host.Frame, so they are all in
	/// place when the first frame sends Start.
	/// </summary>
	public BoatTests()
	{
		Make("lookat");
		Make("UI/TuchCanvas/left/rTuchIcon");
		Make("UI/TuchCanvas/ritht/lTuchIcon");
		Make("UI/TuchCanvas/Shoot/fireTuchIcon", false);
		Make("UI/TuchCanvas/upTuchIcon");
		GameObject boat = Make("boat");
		boat.transform.position = new Vector3(9f, 0f, 0f);
		ship = boat.AddComponent<ShipController>();
		ship.turnAudio = boat.AddComponent<AudioSource>();
		ship.jumpAudio = boat.AddComponent<AudioSource>();
		// Each model gets an Animator, so that whichever one the game animates has one to fade.
		foreach (string name in new[] { "boat0", "boat1", "boat2", "boat3" }) Make("boat/" + name).AddComponent<Animator>();
		ship.boat0 = Make("boat/boat0");
		ship.boat1 = Make("boat/boat1");
		ship.boat2 = Make("boat/boat2");
		ship.boat3 = Make("boat/boat3");
		animator = ship.boat0.GetComponent<Animator>();
	}

	/// <summary>
	/// EndDrag passes end minus start as SwipeDelta, so Swipe(200, 0) gives a delta of (200, 0) and
	/// Swipe(0, 200) gives (0, 200).
	/// </summary>
	static void Swipe(float dx, float dy) { LeanTouch.EndDrag(new Vector2(400f, 300f), new Vector2(400f + dx, 300f + dy)); }

	float X { get { return ship.transform.position.x; } }

	[Fact]
	public void RunsForwardAtTheBoatSpeedThatDBManagerGives()
	{
		PlayerPrefs.SetFloat("boatSpeed", 20f);
		Play(1f);
		float z = ship.transform.position.z;
		Host.Frame(1f / 60f);
		Assert.True(ship.speed > 0.1f);
		// The expected step is speed × boatSpeed × frame time. For example, with speed 1 and
		// boatSpeed 20 the boat gains 20 / 60 ≈ 0.333 in z over one frame.
		Assert.Equal(z + ship.speed * 20f / 60f, ship.transform.position.z, 4);
	}

	[Fact]
	public void StopsWhenItsFrontPointFindsAColliderOnTheMask()
	{
		GameObject front = Make("boat/raycostFront");
		front.transform.localPosition = new Vector3(0f, 0f, 2f);
		ship.raycastPoints = new[] { front.transform };
		// The mask 1 << 8 is 256, so only layer 8 counts. The rock stays on layer 0 and is
		// ignored. The wall's box spans x 7 to 11 and z 14 to 16, which lies across the boat's
		// lane at x 9.
		ship.raycastMask = 1 << 8;
		GameObject other = Make("rock");
		other.AddComponent<Collider>();
		other.transform.position = new Vector3(9f, 0f, 6f);
		GameObject wall = Make("wall");
		wall.AddComponent<Collider>();
		wall.layer = 8;
		wall.transform.position = new Vector3(9f, 0f, 15f);
		wall.transform.localScale = new Vector3(4f, 1f, 2f);
		Play(8f);
		float z = ship.transform.position.z;
		Play(1f);
		Assert.InRange(z, 10f, 14f);
		// Both checks together expect the boat to halt before the wall and stay halted for a
		// further second.
		Assert.Equal(z, ship.transform.position.z, 3);
	}

	[Fact]
	public void SwipesSlideItFromLaneToLane()
	{
		Play(0.5f);
		Swipe(200f, 0f);
		Assert.Equal("right Move", animator.state);
		Assert.True(ship.turnAudio.isPlaying);
		Assert.False(GameObject.Find("UI/TuchCanvas/left/rTuchIcon").activeSelf);
		Assert.False(GameObject.Find("UI/TuchCanvas/ritht/lTuchIcon").activeSelf);
		Assert.True(GameObject.Find("UI/TuchCanvas/Shoot/fireTuchIcon").activeSelf);
		Play(1f);
		Assert.Equal(12f, X);
		Assert.Equal("boat run", animator.state);
		Swipe(-200f, 0f);
		Assert.Equal("left move", animator.state);
		Play(1f);
		Swipe(-200f, 0f);
		Play(1f);
		// The expected lanes are 3 apart. A right swipe takes 9 to 12, and two left swipes take 12
		// to 9 and then to 6.
		Assert.Equal(6f, X);
	}

	[Fact]
	public void SwipesThatDoNotChangeLane()
	{
		Play(0.5f);
		Swipe(200f, 0f);
		// A left swipe made before the right move has played out is expected to be ignored, so x
		// ends at 12, not back at 9.
		Swipe(-200f, 0f);
		Play(1f);
		Assert.Equal(12f, X);
		GameObject.Find("UI/TuchCanvas/Shoot/fireTuchIcon").SetActive(false);
		Swipe(200f, 0f);
		Play(1f);
		Assert.Equal(12f, X);
		Assert.Equal("boat run", animator.state);
		Assert.False(GameObject.Find("UI/TuchCanvas/Shoot/fireTuchIcon").activeSelf);
		// With timeScale at 0 when the swipe arrives, the swipe is expected to be dropped, even
		// after timeScale returns to 1.
		Time.timeScale = 0f;
		Swipe(-200f, 0f);
		Time.timeScale = 1f;
		Play(1f);
		Assert.Equal(12f, X);
	}

	[Fact]
	public void SwipeUpJumpsToSevenAndLandsOnTheGround()
	{
		Play(0.5f);
		Swipe(0f, 200f);
		Assert.Equal("boat jump", animator.state);
		Assert.True(ship.jumpAudio.isPlaying);
		Assert.False(GameObject.Find("UI/TuchCanvas/upTuchIcon").activeSelf);
		float highest = 0f;
		for (int i = 0; i < 150; i++) {
			Host.Frame(1f / 60f);
			// Clamping y between the running highest and 100 keeps a running maximum, capped at
			// 100.
			highest = Mathf.Clamp(ship.transform.position.y, highest, 100f);
			// A second up swipe made in mid-air must not lift the boat past 7.2, so no second jump
			// is expected.
			if (i == 30) Swipe(0f, 200f);
		}
		Assert.InRange(highest, 7f, 7.2f);
		Assert.Equal(0f, ship.transform.position.y);
		Assert.Equal("boat run", animator.state);
		GameObject.Find("UI/TuchCanvas/upTuchIcon").SetActive(true);
		Play(1f);
		Swipe(0f, 200f);
		Assert.True(GameObject.Find("UI/TuchCanvas/upTuchIcon").activeSelf);
	}

	[Fact]
	public void SaveMeSpendsFiveHundredCoinsToPutTheBoatBackInTheRace()
	{
		foreach (string name in new[] { "SaveMe", "GamePlayMenuCanvas", "UI/TuchCanvas", "Store" }) Make(name).AddComponent<CanvasGroup>().alpha = 0f;
		Make("coins").AddComponent<Text>().text = "620";
		PlayerPrefs.SetInt("coines", 620);
		Play(0.5f);
		float z = ship.transform.position.z;
		ship.SaveMe();
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(z + 5f, ship.transform.position.z);
		// 620 coins minus 500 for the save leaves 120, in PlayerPrefs and in the coins Text alike.
		Assert.Equal(120, PlayerPrefs.GetInt("coines"));
		Assert.Equal("120", GameObject.Find("coins").GetComponent<Text>().text);
		Assert.Equal(0f, GameObject.Find("SaveMe").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(1f, GameObject.Find("GamePlayMenuCanvas").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(1f, GameObject.Find("TuchCanvas").GetComponent<CanvasGroup>().alpha);
		Assert.True(ship.turnAudio.isPlaying);

		// With only 120 coins, the second SaveMe is expected to open the Store, leaving the coins
		// and the ad count unchanged.
		ship.SaveMe();
		Assert.Equal(1f, GameObject.Find("Store").GetComponent<CanvasGroup>().alpha);
		Assert.Equal(120, PlayerPrefs.GetInt("coines"));
		Assert.Equal(1, Advertisement.shown);

		PlayerPrefs.SetFloat("boatSpeed", 14f);
		ship.hethSettingTime();
		// hethSettingTime is expected to move the boat 5 further (z + 10 in all) and to read
		// maxMovementSpeed from the boatSpeed pref, here 14.
		Assert.Equal(z + 10f, ship.transform.position.z);
		Assert.Equal(14f, ship.maxMovementSpeed);
	}

	[Theory]
	[InlineData(2, "boat2")]
	[InlineData(7, "boat0")]
	public void TheChosenBoatIsTheOneThatAnimates(int chosen, string animated)
	{
		PlayerPrefs.SetInt("Currentboat", chosen);
		Play(0.5f);
		Swipe(200f, 0f);
		Assert.Equal("right Move", GameObject.Find("boat/" + animated).GetComponent<Animator>().state);
	}

	[Fact]
	public void EngineSoundAndTrailFollowTheBoat()
	{
		soundPitchControll engine = ship.gameObject.AddComponent<soundPitchControll>();
		engine.motore1 = Make("motor").AddComponent<AudioSource>();
		engine.control = ship;
		ShipTrail trail = ship.gameObject.AddComponent<ShipTrail>();
		trail.control = ship;
		Play(1f);
		Assert.True(engine.motore1.isPlaying);
		Assert.Equal(1f, engine.motore1.volume);
		Assert.True(ship.speed > 0.1f);
		// The trail's alpha is expected to track ship.speed exactly.
		Assert.Equal(ship.speed, ship.GetComponent<ImprovedTrail>().alpha);
	}
}
