/*
 * Exercises the river-level scripts (coin pickup, the end letter, saved letter progress, the
 * police boat, pooled scenery and the pool itself) by placing objects at known positions, sending
 * OnTriggerEnter with a tagged collider, and playing frames. At places markers so that positions
 * asserted later can be read straight from the inputs. PlayerPrefs carries the coin total and the
 * saved letter number between the scripts and the asserts.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class RiverTests : SceneTest
{
	static Collider Collider(string name, string tag)
	{
		GameObject g = Make(name);
		g.tag = tag;
		return g.AddComponent<Collider>();
	}

	static GameObject At(string name, float x, float y, float z)
	{
		GameObject g = Make(name);
		g.transform.position = new Vector3(x, y, z);
		return g;
	}

	[Fact]
	public void CoinSpinsAndIsPickedUpByTheBoat()
	{
		PlayerPrefs.SetInt("coines", 41);
		Text label = Make("coins").AddComponent<Text>();
		AudioSource sound = Make("coinPickSound").AddComponent<AudioSource>();
		GameObject coin = At("coin", 3f, 0f, 8f);
		MeshRenderer mesh = coin.AddComponent<MeshRenderer>();
		coin.AddComponent<pickObjectScript>().gong = new AudioClip { length = 2f };
		// 0.5 seconds is 30 frames, after which the coin is expected to have turned 25 degrees
		// about y and the label to show the 41 coins saved before start-up.
		Play(0.5f);
		Assert.Equal("41", label.text);
		Assert.Equal(25f, coin.transform.rotation.eulerAngles.y, 3);

		// Touching the boat adds one coin, making 42 both on the label and in PlayerPrefs, and
		// hides the coin while its pick sound plays.
		coin.SendMessage("OnTriggerEnter", Collider("boat", "boat"));
		Assert.Equal("42", label.text);
		Assert.Equal(42, PlayerPrefs.GetInt("coines"));
		Assert.False(coin.activeSelf);
		Assert.True(sound.isPlaying);
		Assert.False(mesh.enabled);
		// The clip is 2 seconds long: 1.9 seconds after pickup (114 frames) the coin still exists,
		// and after 12 more frames, about 2.1 seconds in, it is destroyed.
		Play(1.9f);
		Assert.False(coin == null);
		Play(0.2f);
		Assert.True(coin == null);
	}

	[Fact]
	public void EndLetterStopsTheBoatAndShowsItsObjectsOneByOne()
	{
		Text score = Make("score").AddComponent<Text>();
		Text missing = Make("missing").AddComponent<Text>();
		score.text = missing.text = "0";
		GameObject effect = Make("Eff_Heal_2_oneShot");
		ParticleSystem ring = Make("ring1").AddComponent<ParticleSystem>();
		GameObject letter = At("A", 9f, 0f, 30f);
		letter.AddComponent<AudioSource>();
		collideToBox box = letter.AddComponent<collideToBox>();
		box.scoret = score.gameObject;
		box.missBord = missing.gameObject;
		box.objNumber = 3;
		box.endObject = "A";
		box.levelNum = 4;
		box.control = Make("ship", false).AddComponent<ShipController>();
		box.tmpJou = Make("joystick");
		box.canobj = Make("GameCanvas").AddComponent<Canvas>();
		box.totalPickCan = Make("TotalCanvas").AddComponent<Canvas>();
		CanvasGroup game = box.canobj.gameObject.AddComponent<CanvasGroup>(), total = box.totalPickCan.gameObject.AddComponent<CanvasGroup>();
		total.alpha = 0f;
		box.locationLetter = At("spot", 9f, 0f, 40f);
		box.objary = new[] { Make("apple"), Make("ant") };
		// The saved letter number is 1 and this box's objNumber is 3, so after the trigger the
		// save is expected to be 3 and both counters to read 1.
		PlayerPrefs.SetInt("objNumber", 1);
		Play(0.1f);

		letter.SendMessage("OnTriggerEnter", Collider("LetterPlace", "ship"));
		Assert.Equal("1", score.text);
		Assert.Equal("1", missing.text);
		Assert.Equal(3, PlayerPrefs.GetInt("objNumber"));
		Assert.True(ring.isPlaying);
		// The effect is expected one unit above the letter at (9, 0, 30), and the letter is shrunk
		// to zero scale, with the ship stopped and the joystick hidden.
		Assert.Equal(new Vector3(9f, 1f, 30f), effect.transform.position);
		Assert.Equal(Vector3.zero, letter.transform.localScale);
		Assert.True(box.control.stopMoveB);
		Assert.False(box.tmpJou.activeSelf);
		// After about a second the game canvas is hidden and the first object, apple, is cloned at
		// the spot marker (9, 0, 40).
		Play(1.1f);
		Assert.Equal(0f, game.alpha);
		GameObject apple = GameObject.Find("apple(Clone)");
		Assert.Equal(new Vector3(9f, 0f, 40f), apple.transform.position);
		// Five seconds later the apple clone is gone and the ant clone is out, with no ad yet;
		// five more seconds bring exactly one ad and both canvases back at full alpha.
		Play(5f);
		Assert.True(apple == null);
		Assert.NotNull(GameObject.Find("ant(Clone)"));
		Assert.Equal(0, Advertisement.shown);
		Play(5f);
		Assert.Equal(1, Advertisement.shown);
		Assert.Equal(1f, game.alpha);
		Assert.Equal(1f, total.alpha);
	}

	[Fact]
	public void SavedLetterOnlyGrowsAndStartsAgainAfterTheLast()
	{
		// A saved number of 30 is expected to be reset to 0 at start-up.
		PlayerPrefs.SetInt("objNumber", 30);
		Text score = Make("score").AddComponent<Text>();
		score.text = "0";
		collideToBox[] boxes = new[] { 3, 2 }.Select(n => {
			collideToBox box = Make("letter" + n).AddComponent<collideToBox>();
			box.scoret = box.missBord = score.gameObject;
			box.objNumber = n;
			return box;
		}).ToArray();
		Play(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("objNumber"));
		Collider place = Collider("LetterPlace", "Untagged");
		// The box with objNumber 3 is touched before the one with 2, and the save stays 3, so the
		// smaller letter does not lower it.
		boxes[0].gameObject.SendMessage("OnTriggerEnter", place);
		boxes[1].gameObject.SendMessage("OnTriggerEnter", place);
		Assert.Equal(3, PlayerPrefs.GetInt("objNumber"));
	}

	[Fact]
	public void PoliceBoatComesOutOnlyPastTheSavedLetter()
	{
		ShipSimpleMove police = Make("trigger").AddComponent<ShipSimpleMove>();
		police.pointA = At("pointA", 0f, 0f, 10f).transform;
		police.pointB = At("pointB", 0f, 0f, 40f).transform;
		police.moveObj = At("police", 0f, 0f, 70f).transform;
		police.policeBoat = police.moveObj.gameObject;
		police.stopPoint = Make("stop", false);
		// With the saved number at 5 and laterInderx at 7 the boat is released; once the save is 7
		// the stop point and police boat are both hidden.
		police.laterInderx = 7;
		PlayerPrefs.SetInt("objNumber", 5);
		Play(0.1f);

		police.gameObject.SendMessage("OnTriggerEnter", Collider("boat", "boat"));
		Assert.True(police.stopPoint.activeSelf);
		Assert.Equal(police.pointA.position, police.stopPoint.transform.position);
		// Between pointA at z 10 and pointB at z 40, the boat is expected near z 25 after 1.5
		// seconds, about 10 units a second, and exactly at pointB after 3.1 seconds.
		Play(1.5f);
		Assert.InRange(police.moveObj.position.z, 24f, 26f);
		Play(1.6f);
		Assert.Equal(police.pointB.position, police.moveObj.position);

		PlayerPrefs.SetInt("objNumber", 7);
		police.gameObject.SendMessage("OnTriggerEnter", Collider("boat", "boat"));
		Assert.False(police.stopPoint.activeSelf);
		Assert.False(police.policeBoat.activeSelf);
	}

	[Fact]
	public void TriggerPutsPooledPathsFishAndLetterOnItsMarkers()
	{
		objectPooler pooler = Make("pooler").AddComponent<objectPooler>();
		pooler.poolingPath = Make("path");
		pooler.poolingFish = Make("fish");
		List<GameObject> Points(string name) { return Enumerable.Range(0, 3).Select(i => At(name + i, i, 0f, 100f * i)).ToList(); }
		pooler.pathLPoint = Points("pathL");
		pooler.pathRPoint = Points("pathR");
		pooler.fishesPoint = Points("fish");
		pooler.latterPoint = Points("letter");
		pooler.letters = Enumerable.Range(0, 21).Select(i => Make("L" + i)).ToList();
		Play(0.1f);
		Assert.Equal(pooler.pathLPoint[2].transform.position, pooler.pathsL[2].transform.position);
		Assert.Equal(pooler.pathRPoint[1].transform.position, pooler.pathsR[1].transform.position);
		Assert.Equal(pooler.fishesPoint[1].transform.position, pooler.fishes[1].transform.position);
		Assert.Equal(pooler.latterPoint[2].transform.position, pooler.letters[2].transform.position);

		TrigToCreatPoolObject trigger = Make("trigger").AddComponent<TrigToCreatPoolObject>();
		trigger.pathL = At("markL", 6f, 0f, 500f);
		trigger.pathR = At("markR", 12f, 0f, 500f);
		trigger.fish = At("markFish", 9f, 0f, 520f);
		trigger.latter = At("markLetter", 9f, 0f, 540f);
		// indexNum 1 picks the second path pair and fish, while letterNum picks the letter
		// separately, here index 11 of 21.
		trigger.indexNum = 1;
		trigger.letterNum = 11;
		trigger.gameObject.SendMessage("OnTriggerEnter", Collider("boat", "boat"));
		Assert.Equal(trigger.pathL.transform.position, pooler.pathsL[1].transform.position);
		Assert.Equal(trigger.pathR.transform.position, pooler.pathsR[1].transform.position);
		Assert.Equal(trigger.fish.transform.position, pooler.fishes[1].transform.position);
		Assert.Equal(trigger.latter.transform.position, pooler.letters[11].transform.position);
		Assert.Equal(174f, pooler.letters[11].transform.rotation.eulerAngles.y, 3);

		trigger.letterNum = 20;
		// Letter 20 is first turned 90 degrees, so the expected 0 shows that the trigger sets its
		// rotation rather than keeping it.
		pooler.letters[20].transform.rotation = Quaternion.Euler(0f, 90f, 0f);
		trigger.gameObject.SendMessage("OnTriggerEnter", Collider("boat", "boat"));
		Assert.Equal(0f, pooler.letters[20].transform.rotation.eulerAngles.y, 3);
	}

	[Fact]
	public void PoolGivesAnInactiveObjectOrGrows()
	{
		objectPooler pooler = Make("pooler").AddComponent<objectPooler>();
		pooler.poolingPath = pooler.poolingFish = Make("fish");
		pooler.pathLPoint = pooler.pathRPoint = pooler.fishesPoint = pooler.latterPoint = pooler.letters = Enumerable.Range(0, 3).Select(i => Make("p" + i)).ToList();
		Play(0.1f);
		// The first two calls hand out different objects; once the first is inactive again it is
		// handed out, and with willGrow off and none inactive the call returns null.
		GameObject first = pooler.getPooledObjects();
		Assert.NotNull(first);
		GameObject second = pooler.getPooledObjects();
		Assert.NotSame(first, second);
		first.SetActive(false);
		Assert.Same(first, pooler.getPooledObjects());
		pooler.willGrow = false;
		first.SetActive(true);
		Assert.Null(pooler.getPooledObjects());
	}
}
