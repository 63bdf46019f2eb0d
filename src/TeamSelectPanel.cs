/*
 * Lets a user browse teams with left and right buttons, wrapping at both ends. It shows the team's
 * name, a rating bar and a kit texture on a display model, and each click reports the new index to
 * the callback given to init.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class TeamSelectPanel : MonoBehaviour
{
    public TeamSelectUser selectUser;

    public Text lblTeamName;
    public RectTransform rating;

    public GameObject btnLeft;
    public GameObject btnRight;

    public GameObject model;


    int counter = 0;

    Action<int> OnValueChanged;

    TeamData currentTeam;

    Material kitMat;

    void Start()
    {
        // Loads the material by selectUser's integer value, so each selecting user retextures a
        // separate kit material.
        kitMat = Methods.getMaterialFromRes("Kits/DisplayModel_" + (int)selectUser);
        setContent();
    }

    public void init(Action<int> OnChangeCallback)
    {
        OnValueChanged = OnChangeCallback;
    }

    public void OnLeftClicked()
    {
        counter--;
        counter = counter < 0 ? TeamConstant.TotalTeams - 1 : counter;

        setContent();

        if (OnValueChanged != null)
        {
            OnValueChanged(counter);
        }
    }

    public void OnRightClicked()
    {
        counter++;
        counter = (counter == TeamConstant.TotalTeams) ? 0 : counter;
        setContent();

        if (OnValueChanged != null)
        {
            OnValueChanged(counter);
        }
    }

    void setContent()
    {
        // counter is used directly as a dictionary key, so team ids must run without gaps from 0
        // to TotalTeams minus 1.
        currentTeam = TeamConstant.Teams[counter];
        lblTeamName.text = currentTeam.name.ToUpper();

        // The bar's width is the star fraction; rating 1 scales to 0.2.
        rating.setScaleX(currentTeam.RatingScale);
		// The kit texture is looked up by the team's kitId.
		kitMat.mainTexture = Methods.getTextureFromRes("Kits/kit_"+currentTeam.kitId);
    }

    public void setModelActive(bool flag)
    {
        model.SetActive(flag);
    }

}
