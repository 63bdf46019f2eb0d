/*
 * Shows a power value as the horizontal scale of a bar and colours it by level. After OnFillEnd
 * the bar collapses after one second, unless OnFillBegin cancels the pending reset first.
 */
using UnityEngine;
using UnityEngine.UI;

public class PowerBar : Singleton<PowerBar>
{

    public RectTransform bar;
    public Image img;

    public void OnFillBegin()
    {
        CancelInvoke("disableBar");
    }

    public void OnFillEnd()
    {
        Invoke("disableBar", 1f);
    }

    public void setBarSize(float power)
    {
        bar.setScaleX(power);
        img.color = getBarColor(power);
    }

    public void disableBar()
    {
        bar.setScaleX(0);
    }

    /// <summary>
    /// Checks thresholds in order: below 0.2 yellow, below 0.4 green, below 0.7 orange, else red;
    /// 0.5 gives orange.
    /// </summary>
    Color getBarColor(float percent)
    {
        if (percent < 0.2f)
        { 
            return Color.yellow;
        }
        else if(percent <0.4f)
        {
            return Color.green;
        }
        else if(percent < 0.7f)
        {
            return new Color(255f/255f, 165f/255f , 0f/255f);
        }
        else 
        {
            return Color.red;
        }
    }

}
