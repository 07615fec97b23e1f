// Stand-in for Unity's built-in components: Collider and Physics.Raycast (boxes of position ±
// localScale / 2), Renderer, Animator (records the state faded to), audio (AudioSource, AudioClip,
// AudioListener: no sound device, only the playing state), ParticleSystem, Canvas and CanvasGroup.
using System;
using System.Linq;

namespace UnityEngine
{
	public class Collider : Component { }

	public struct LayerMask
	{
		public int value;

		public static implicit operator int(LayerMask mask) { return mask.value; }

		public static implicit operator LayerMask(int value) { return new LayerMask { value = value }; }
	}

	public static class Physics
	{
		/// <summary>True when the ray meets, within maxDistance, the box of an active collider on one
		/// of the mask's layers.</summary>
		public static bool Raycast(Vector3 origin, Vector3 direction, float maxDistance, int layerMask)
		{
			// Colliders here are boxes of the object's position ± localScale / 2 on the world
			// axes, ignoring rotation and any collider size; Unity tests each collider's own
			// shape.
			float length = (float)Math.Sqrt(direction.x * direction.x + direction.y * direction.y + direction.z * direction.z);
			return GameObject.scene.Any(g => {
				if (!g.activeInHierarchy || (layerMask & (1 << g.layer)) == 0 || g.GetComponent<Collider>() is null) return false;
				Vector3 low = g.transform.position - g.transform.localScale * 0.5f, high = g.transform.position + g.transform.localScale * 0.5f;
				float near = 0f, far = maxDistance;
				return Slab(origin.x, direction.x / length, low.x, high.x, ref near, ref far)
					&& Slab(origin.y, direction.y / length, low.y, high.y, ref near, ref far)
					&& Slab(origin.z, direction.z / length, low.z, high.z, ref near, ref far);
			});
		}

		static bool Slab(float origin, float direction, float low, float high, ref float near, ref float far)
		{
			if (direction == 0f) return origin >= low && origin <= high;
			float t1 = (low - origin) / direction, t2 = (high - origin) / direction;
			near = Math.Max(near, Math.Min(t1, t2));
			far = Math.Min(far, Math.Max(t1, t2));
			return near <= far;
		}
	}

	public struct Bounds
	{
		public Vector3 center;
	}

	public class Renderer : Behaviour
	{
		public Bounds bounds { get { return new Bounds { center = transform.position }; } }
	}

	public class MeshRenderer : Renderer { }

	public class Animator : Behaviour
	{
		public float speed = 1f;
		/// <summary>The state last faded to.</summary>
		public string state;

		/// <summary>
		/// The state is set at once in this stub, whereas Unity's CrossFade blends into it over
		/// transitionDuration.
		/// </summary>
		public void CrossFade(string stateName, float transitionDuration) { state = stateName; }
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public class AudioSource : Behaviour
	{
		public float volume = 1f;
		public AudioClip clip;
		public bool loop;
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }

		public void Pause() { isPlaying = false; }

		public void Stop() { isPlaying = false; }

		/// <summary>
		/// Empty body: the clip is ignored, whereas Unity plays it once at a volume scaled by
		/// volumeScale.
		/// </summary>
		public void PlayOneShot(AudioClip clip, float volumeScale) { }
	}

	public class AudioListener : Behaviour
	{
		public static float volume = 1f;
	}

	public class ParticleSystem : Component
	{
		public bool isPlaying { get; private set; }

		public void Play() { isPlaying = true; }
	}

	public class Canvas : Behaviour { }

	public class CanvasGroup : Component
	{
		public float alpha = 1f;
		public bool blocksRaycasts = true;
		public bool interactable = true;
	}
}
