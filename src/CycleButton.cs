/*
 * Steps left or right through a list of strings shown on a label, wrapping at both ends. init
 * supplies the heading, the list and a callback that receives the new index after each click.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CycleButton : MonoBehaviour
{

    public Text lblHeading;
    public Text lblContent;

    public GameObject btnLeft;
    public GameObject btnRight;

    int counter = 0;

    /// <summary>
    /// Default list, used until init replaces it.
    /// </summary>
    string[] contentData = new string[] { "A", "B", "C", "D" };

    Action<int> OnValueChanged;
    
    void Start()
    {

    }

    /// <summary>
    /// counter is not reset here, so a later init with an array no longer than the current index
    /// throws.
    /// </summary>
    public void init (string heading, string[] content , Action<int> OnChangeCallback)
    {
        contentData = content;
        OnValueChanged = OnChangeCallback;
        lblHeading.text = heading;
        lblContent.text = content[counter];
        setContent();
    }


    public void OnLeftClicked()
    {
        counter--;
        // Wraps from 0 to the last entry; with 4 entries, 0 becomes 3.
        counter = counter < 0 ? contentData.Length - 1 : counter;

        setContent();

        if (OnValueChanged != null)
        {
            OnValueChanged(counter);
        }
    }

    public void OnRightClicked()
    {
        counter++;
        counter = (counter == contentData.Length) ? 0 : counter;
        setContent();

        if (OnValueChanged != null)
        {
            OnValueChanged(counter);
        }
    }

    void setContent()
    {
        lblContent.text = contentData[counter].ToUpper();
    }

}
