using UnityEngine;

/// <summary>
/// The ranking display is shown only for modes where other racers take part, so it is hidden for
/// TimeTrail and Survival.
/// </summary>
public class RankingDisplayBackgroundOff : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {
        if (RaceTypeSelection.raceType != "TimeTrail" && RaceTypeSelection.raceType != "Survival")
            gameObject.SetActive(true);
        else
            gameObject.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {

    }

}
