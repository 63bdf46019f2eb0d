/*
 * Two goal timing constants, the delay before the celebration and its length, both 4.25.
 */
using UnityEngine;

public class GoalConstant
{
	public const float GoalToCelebrationDelay = 4.25f;
	public const float GoalCelebrationTime = 4.25f;
}
