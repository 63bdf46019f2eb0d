/*
 * Describes teams by id, name, kit id and star rating, kept in a static table keyed by id.
 * TeamSelectPanel steps through keys 0 to TotalTeams minus 1.
 */
using System.Collections.Generic;
using UnityEngine;

public class TeamData 
{
    public const int TotalStars = 5;
    public int id;
    public string name;
	public int kitId;
    public float rating;

    /// <summary>
    /// Rating as a fraction of five stars; for example, 3.5 gives 0.7.
    /// </summary>
    public float RatingScale
    {
        get
        {
            return rating/TotalStars ;
        }
    }

    public TeamData (int pId , string pName , int pKitId, float pRating)
    {
        id = pId;
        name = pName;
		kitId = pKitId;
        rating = pRating;
    }

}



public class TeamConstant 
{
    public static Dictionary<int, TeamData> Teams = new Dictionary<int, TeamData>()
    {
		{0,new TeamData(0,"Albania", 1 ,3.5f) },
		{1,new TeamData(1,"Afghanistan", 1 ,1) },
    };
     

	public static int TotalTeams
	{
		get
		{
			return Teams.Count;
		}
	}

}
