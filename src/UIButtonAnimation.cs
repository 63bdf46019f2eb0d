/*
 * Gives a UI button press feedback through Unity pointer events: a short scale punch on press, and
 * label, icon and background colors switched between UIColorConstant's normal and down shades.
 * Release or the pointer leaving restores the normal colors. The color changes can be turned off
 * per button, but the punch still plays.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIButtonAnimation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IPointerExitHandler
{
	public Text buttonLabel;
    public Image buttonImage;
	public Image iconImage;
    public bool disableColorTween;
	public bool pickColorFromUIManager;
	
	private RectTransform btnRect;
	
	/// <summary>
	/// Normal colors are applied here even when disableColorTween is set, and a press before Start
	/// finds btnRect null and skips the punch.
	/// </summary>
	void Start () {
		btnRect = GetComponent<RectTransform>();
        setNormalColor();
	}

    public void OnPointerDown(PointerEventData eventData)
    {
		// Runs before the disableColorTween check, so every press punches.
		buttonDownPunch(0.25f);
        if (disableColorTween)
            return;

        setDownColor();
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        if (disableColorTween)
            return;

        setNormalColor();
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        if (disableColorTween)
            return;

        setNormalColor();
    }
	public void OnPointerClick(PointerEventData eventData)
	{
	}
	
	private void buttonDownPunch(float scale)
	{
		if (btnRect == null) {
			return;
		}

		// A punch of 0.25 on each axis over 0.1 with vibrato 10: the scale shakes around its
		// current value and settles back.
		btnRect.DOPunchScale(Vector3.one * scale, 0.1f, 10);
	}

    /// <summary>
    /// The icon shares the label color, and each element is skipped when unassigned.
    /// </summary>
    private void setNormalColor()
    {
        if (buttonLabel != null)
            buttonLabel.color = UIColorConstant.lblNormalColor;

        if (iconImage != null)
            iconImage.color = UIColorConstant.lblNormalColor;

        if (buttonImage != null)
            buttonImage.color = UIColorConstant.btnNormalColor;
    }

    private void setDownColor()
    {
        if (buttonLabel != null)
            buttonLabel.color = UIColorConstant.lblDownColor;

        if (iconImage != null)
            iconImage.color = UIColorConstant.lblDownColor;

        if (buttonImage != null)
            buttonImage.color = UIColorConstant.btnDownColor;
    }
	
}
