// Stand-in for Lean Touch (namespace Lean): the swipe event, raised by the host when it ends a
// finger drag from one screen point to another.
using System;
using UnityEngine;

namespace Lean
{
	public class LeanFinger
	{
		public Vector2 SwipeDelta;
	}

	public class LeanTouch
	{
		public static event Action<LeanFinger> OnFingerSwipe;

		/// <summary>The host's part: a finger lifted at end after a drag from start.</summary>
		public static void EndDrag(Vector2 start, Vector2 end)
		{
			OnFingerSwipe?.Invoke(new LeanFinger { SwipeDelta = end - start });
		}
	}
}
