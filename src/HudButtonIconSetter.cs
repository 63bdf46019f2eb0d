/*
 * Switches the on-screen controls between attack and defence; enabling one set of three buttons
 * disables the other, so exactly one set shows.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class HudButtonIconSetter : MonoBehaviour
{
    public MobileButtonSet attack;
    public MobileButtonSet defence;

    void Start()
    {

    }

    public void setAttackButtons(bool flag)
    {
        attack.setButtonsActive(flag);
        defence.setButtonsActive(!flag);
    }
}


[System.Serializable]
public class MobileButtonSet
{
    public GameObject buttonA;
    public GameObject buttonB;
    public GameObject buttonC;

    public void setButtonsActive(bool flag)
    {
        buttonA.SetActive(flag);
        buttonB.SetActive(flag);
        buttonC.SetActive(flag);

    }
}
