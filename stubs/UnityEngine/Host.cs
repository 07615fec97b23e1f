// Stand-in for the Unity player loop and its timing (Time, Coroutine, WaitForSeconds), with the
// host's part that tests and the example call: play one frame, and start afresh.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Advertisements;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float timeScale = 1f;
		internal static float time;
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public sealed class Coroutine
	{
		readonly IEnumerator routine;
		readonly MonoBehaviour owner;
		internal bool done;
		object waitFor;
		int frame;

		internal Coroutine(IEnumerator routine, MonoBehaviour owner)
		{
			this.routine = routine;
			this.owner = owner;
		}

		internal void Step()
		{
			frame = Host.frame;
			done = !routine.MoveNext();
			waitFor = routine.Current is WaitForSeconds w ? Time.time + w.seconds : routine.Current;
		}

		/// <summary>Steps on once a frame has passed and what it waits for is over; it ends with its
		/// object destroyed or made inactive.</summary>
		internal void Resume()
		{
			if (owner.destroyed || !owner.gameObject.activeInHierarchy) done = true;
			if (done || frame == Host.frame || waitFor is Coroutine c && !c.done || waitFor is float until && Time.time < until) return;
			Step();
		}
	}

	public static class Host
	{
		internal static readonly List<Coroutine> coroutines = new List<Coroutine>();
		internal static readonly List<(Object obj, float at)> destroys = new List<(Object, float)>();
		internal static int frame;

		/// <summary>Plays one frame of dt seconds: Start before a script's first Update, Update of each
		/// enabled script on an active object, then coroutines, then the destroys that are due.</summary>
		public static void Frame(float dt)
		{
			frame++;
			Time.deltaTime = dt * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> scripts = GameObject.scene.SelectMany(g => g.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in scripts.Where(b => !b.started && Live(b)).ToList()) {
				b.started = true;
				b.Send("Start");
			}
			foreach (MonoBehaviour b in scripts) {
				if (b.started && Live(b)) b.Send("Update");
			}
			foreach (Coroutine c in coroutines.ToList()) c.Resume();
			coroutines.RemoveAll(c => c.done);
			foreach (var due in destroys.Where(d => d.at <= Time.time).ToList()) {
				destroys.Remove(due);
				Object.DestroyNow(due.obj);
			}
		}

		static bool Live(MonoBehaviour b) { return !b.destroyed && b.enabled && b.gameObject.activeInHierarchy; }

		/// <summary>Starts afresh: an empty scene, no PlayerPrefs, timeScale 1, a 800 x 600 screen, the
		/// mouse at its corner and a Linux player.</summary>
		public static void Reset()
		{
			foreach (GameObject g in GameObject.scene.Where(g => g.transform.parent is null).ToList()) Object.DestroyNow(g);
			coroutines.Clear();
			destroys.Clear();
			PlayerPrefs.prefs.Clear();
			Time.timeScale = 1f;
			Time.time = Time.deltaTime = 0f;
			Screen.width = 800;
			Screen.height = 600;
			Input.mousePosition = Vector3.zero;
			AudioListener.volume = 1f;
			Application.platform = RuntimePlatform.LinuxPlayer;
			Application.loadedLevel = 0;
			Application.levelAsked = null;
			Application.quit = false;
			Advertisement.initialized = false;
			Advertisement.shown = 0;
		}
	}
}
