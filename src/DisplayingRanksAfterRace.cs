/*
 * Keeps the race-over camera off until the static raceCompleted flag turns it on;
 * CarCheckPointScript sets that flag when its finish delay ends.
 */
using UnityEngine;

public class DisplayingRanksAfterRAce : MonoBehaviour
{
    public GUITexture backGroundImage;
    public static bool raceCompleted = false;
    public static int playerCarRank;
    public Camera afterRaceCamera;
    void Start()
    {
        backGroundImage = GameObject.Find("raceOverImage").guiTexture;
        afterRaceCamera = GameObject.Find("RaceOverCamera").camera;
        // The statics are reset here because they keep their values from the previous race.
        raceCompleted = false;
        playerCarRank = 0;
        afterRaceCamera.camera.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (raceCompleted)
        {
            afterRaceCamera.camera.enabled = true;
        }
    }
}
