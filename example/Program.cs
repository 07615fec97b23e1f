// The start: plays the host's part for the boat. It makes the objects that ShipController and its
// Start look up, as a scene would hold them, plays frames at 60 a second, and delivers the swipes
// named on the command line (left, right, up) through Lean Touch, three seconds apart, printing
// after each where the boat is and the states its animator faded to.
using System;
using System.Collections.Generic;
using Lean;
using UnityEngine;

static class Program
{
	static readonly Dictionary<string, Vector2> swipes = new Dictionary<string, Vector2> {
		{ "left", new Vector2(200f, 300f) }, { "right", new Vector2(600f, 300f) }, { "up", new Vector2(400f, 500f) },
	};

	static GameObject Make(string name, Transform parent, bool active = true)
	{
		GameObject g = new GameObject(name);
		g.transform.parent = parent;
		g.SetActive(active);
		return g;
	}

	static int Main(string[] args)
	{
		Host.Reset();
		new GameObject("lookat");
		Transform tuch = Make("TuchCanvas", new GameObject("UI").transform).transform;
		Make("rTuchIcon", Make("left", tuch).transform);
		Make("lTuchIcon", Make("ritht", tuch).transform);
		Make("fireTuchIcon", Make("Shoot", tuch).transform, false);
		Make("upTuchIcon", tuch);

		GameObject boat = new GameObject("boat");
		boat.transform.position = new Vector3(9f, 0f, 0f);
		ShipController ship = boat.AddComponent<ShipController>();
		ship.boat0 = Make("boat0", boat.transform);
		Animator animator = ship.boat0.AddComponent<Animator>();
		ship.turnAudio = boat.AddComponent<AudioSource>();
		ship.jumpAudio = boat.AddComponent<AudioSource>();
		Host.Frame(1f / 60f);

		foreach (string swipe in args) {
			if (!swipes.ContainsKey(swipe)) {
				Console.Error.WriteLine("usage: example [left|right|up]...");
				return 1;
			}
			List<string> states = new List<string>();
			string last = animator.state;
			float highest = boat.transform.position.y;
			LeanTouch.EndDrag(new Vector2(400f, 300f), swipes[swipe]);
			for (int frame = 0; frame <= 180; frame++) {
				if (animator.state != last) states.Add(last = animator.state);
				highest = Math.Max(highest, boat.transform.position.y);
				Host.Frame(1f / 60f);
			}
			Vector3 p = boat.transform.position;
			Console.WriteLine($"== {swipe}: x {p.x:F2} y {p.y:F2} z {p.z:F2}, highest y {highest:F2}; animator: {string.Join(", ", states)}");
		}
		return 0;
	}
}
