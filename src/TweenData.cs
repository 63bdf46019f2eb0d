/*
 * Serializable pair of anchored positions for an element when shown (in) and hidden (out), read by
 * GoalCelebration's tweens.
 */
using UnityEngine;

[System.Serializable]
public class TweenData
{
	public Vector3 tweenInPosition;
	public Vector3 tweenOutPosition;
}
