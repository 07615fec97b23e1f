// Stand-in for ImprovedTrail, a trail renderer: it holds the trail's alpha; nothing is drawn.
using UnityEngine;

public class ImprovedTrail : MonoBehaviour
{
	public float alpha;
}
