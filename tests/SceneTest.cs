using UnityEngine;
using Xunit;

// The engine stand-in keeps its scene in static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts afresh and makes the objects that its scripts look up, as a scene would hold them.
/// </summary>
public abstract class SceneTest
{
	protected SceneTest() { Host.Reset(); }

	/// <summary>Makes the object at "A/B/C", and those above it that are missing.</summary>
	protected static GameObject Make(string path, bool active = true)
	{
		string[] names = path.Split('/');
		GameObject g = null;
		for (int i = 0; i < names.Length; i++) {
			GameObject next = GameObject.Find(string.Join("/", names, 0, i + 1));
			if (next == null) {
				next = new GameObject(names[i]);
				next.transform.parent = g?.transform;
			}
			g = next;
		}
		g.SetActive(active);
		return g;
	}

	/// <summary>Plays that many seconds of frames at 60 a second.</summary>
	protected static void Play(float seconds)
	{
		for (int i = 0; i < (int)(seconds * 60f + 0.5f); i++) Host.Frame(1f / 60f);
	}
}
