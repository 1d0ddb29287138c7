/*
 * Chooses road and roadside textures for this renderer from the loaded level's name. The roadside
 * texture goes on material 0 and the road texture on material 1.
 */
using UnityEngine;

public class AssingingTextureToRoad : MonoBehaviour
{
    public Texture[] roadTexture;
    public Texture[] sideRoadTexture;
    // Use this for initialization
    void Start()
    {
        // Moscow and Dubai both use index 1, and the other three tracks use indexes 2 to 4. Index
        // 0 is never read here, and any other level name leaves both materials untouched. Each
        // array needs at least five entries for the Paris case.
        if (Application.loadedLevelName == "MoscowTrack")
        {
            renderer.materials[0].SetTexture("_MainTex", sideRoadTexture[1]);
            renderer.materials[1].SetTexture("_MainTex", roadTexture[1]);

        }
        else if (Application.loadedLevelName == "DubaiTrack")
        {
            renderer.materials[0].SetTexture("_MainTex", sideRoadTexture[1]);
            renderer.materials[1].SetTexture("_MainTex", roadTexture[1]);
        }
        else if (Application.loadedLevelName == "NewYorkTrack")
        {
            renderer.materials[0].SetTexture("_MainTex", sideRoadTexture[2]);
            renderer.materials[1].SetTexture("_MainTex", roadTexture[2]);
        }
        else if (Application.loadedLevelName == "LondonTrack")
        {
            renderer.materials[0].SetTexture("_MainTex", sideRoadTexture[3]);
            renderer.materials[1].SetTexture("_MainTex", roadTexture[3]);
        }
        else if (Application.loadedLevelName == "ParisTrack")
        {
            renderer.materials[0].SetTexture("_MainTex", sideRoadTexture[4]);
            renderer.materials[1].SetTexture("_MainTex", roadTexture[4]);
        }

    }

    // Update is called once per frame
    void Update()
    {

    }
}
