/*
 * Shows and dismisses the goal banner with DOTween: a top label, a back label and a team-colored
 * strip. Start records each element's editor-placed anchored position as its out position.
 * playCelebration snaps everything back there, grows the top label from zero and slides the back
 * label and strip to their in positions. endCelebration slides all three off to the right, one
 * after another.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class GoalCelebration : Singleton<GoalCelebration> {
    public Text goalTop;
	public Text goalBack;
	public Image strip;
	
	private const float OutX = 1600f;
	private const float GoalTopScaleDuration = 0.5f;
	private const float PositionTweenTime = 0.6f;
	private const float OutTweenTime = 0.35f;
	private const float OutDelay = 0.2f;

	public TweenData tdGoalTop;
	public TweenData tdGoalBack;
	public TweenData tdStrip;

	/// <summary>
	/// Must run before playCelebration, or setStartingPositions would reset the elements to
	/// whatever out positions were serialized instead of the editor layout.
	/// </summary>
	void Start () {
		tdGoalTop.tweenOutPosition = goalTop.rectTransform.anchoredPosition;
		tdGoalBack.tweenOutPosition = goalBack.rectTransform.anchoredPosition;
		tdStrip.tweenOutPosition = strip.rectTransform.anchoredPosition;
	}

	/// <summary>
	/// Resetting here lets a celebration replay after endCelebration has moved everything
	/// off-screen; zero scale gives the top label's grow tween its start.
	/// </summary>
	private void setStartingPositions()
	{
		goalTop.rectTransform.localScale = Vector3.zero;
		goalTop.rectTransform.anchoredPosition = tdGoalTop.tweenOutPosition;
		goalBack.rectTransform.anchoredPosition = tdGoalBack.tweenOutPosition;
		strip.rectTransform.anchoredPosition = tdStrip.tweenOutPosition;
	}
	
	/// <summary>
	/// The top label only scales and never moves to tdGoalTop.tweenInPosition, so it appears at its
	/// recorded out position.
	/// </summary>
	public void playCelebration(Color teamColor)
	{
		setStartingPositions();

		strip.color = teamColor;

        goalTop.rectTransform.DOScale(Vector3.one, GoalTopScaleDuration).SetEase(Ease.OutQuad);
		goalBack.rectTransform.DOAnchorPos(tdGoalBack.tweenInPosition, PositionTweenTime).SetEase(Ease.OutQuad);
		strip.rectTransform.DOAnchorPos(tdStrip.tweenInPosition, PositionTweenTime).SetEase(Ease.OutQuad);
	}

	/// <summary>
	/// Appended tweens run in turn, so the exit takes about 1.05 in total at 0.35 each, and every
	/// element ends at (1600, 0), which also resets its y to 0.
	/// </summary>
	public void endCelebration()
	{
		Sequence endSeq = DOTween.Sequence();
        endSeq.Append(goalTop.rectTransform.DOAnchorPos(Vector2.right * OutX, OutTweenTime, false));
        endSeq.Append(goalBack.rectTransform.DOAnchorPos(Vector2.right * OutX, OutTweenTime, false));
        endSeq.Append(strip.rectTransform.DOAnchorPos(Vector2.right * OutX, OutTweenTime, false));			
		endSeq.Play();
	}
}
