using UnityEngine;
using Xunit;

public class BoatTests : SceneTest
{
	ShipController ship;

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
		ship.boat0 = Make("boat/boat0");
		ship.boat0.AddComponent<Animator>();
		ship.turnAudio = boat.AddComponent<AudioSource>();
		ship.jumpAudio = boat.AddComponent<AudioSource>();
	}

	[Fact]
	public void RunsForwardAtTheBoatSpeedThatDBManagerGives()
	{
		PlayerPrefs.SetFloat("boatSpeed", 20f);
		Play(1f);
		float z = ship.transform.position.z;
		Host.Frame(1f / 60f);
		Assert.True(ship.speed > 0.1f);
		Assert.Equal(z + ship.speed * 20f / 60f, ship.transform.position.z, 4);
	}
}
