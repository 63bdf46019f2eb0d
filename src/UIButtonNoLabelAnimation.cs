/*
 * Press feedback for buttons that have only a background image. Pressing grows the button to 1.1
 * times its size and applies the no-label down color, while release or exit scales it back to 1
 * and restores the normal color. Unlike UIButtonAnimation, its color changes cannot be switched
 * off.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class UIButtonNoLabelAnimation : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IPointerClickHandler, IPointerExitHandler
{
    public Image buttonImage;

    private RectTransform btnRect;

    void Start()
    {
        // A press before Start runs finds btnRect null and only changes color.
        btnRect = GetComponent<RectTransform>();
        setNormalColor();
    }

    public void OnPointerDown(PointerEventData eventData)
    {
        buttonScale(1.1f);
        setDownColor();
    }
    public void OnPointerUp(PointerEventData eventData)
    {
        buttonScale(1f);
        setNormalColor();
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        buttonScale(1f);
        setNormalColor();
    }
    public void OnPointerClick(PointerEventData eventData)
    {
    }

    private void buttonScale(float scale)
    {
        if (btnRect == null)
        {
            return;
        }

        // The target is an absolute scale, not relative to the start, so after release the button
        // ends at 1 even if it began at another size.
        btnRect.DOScale(Vector3.one * scale, 0.05f);
    }

    private void setNormalColor()
    {
        if (buttonImage != null)
            buttonImage.color = UIColorConstant.btnNoLabelNormalColor;
    }

    private void setDownColor()
    {
        if (buttonImage != null)
            buttonImage.color = UIColorConstant.btnNoLabelDownColor;
    }
}
