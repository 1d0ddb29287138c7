/*
 * Widens the camera's field of view toward nitrousFOV while the static nitrousApplied is true,
 * then eases it back to the value read in Start. Each frame closes 1.5 * deltaTime of the gap
 * going out and 2 * deltaTime coming back.
 */
using UnityEngine;

public class NitrousCameraEffectScript : MonoBehaviour
{

    private float initialFOV;
    public float nitrousFOV;
    public static bool nitrousApplied = false;
    // Use this for initialization
    void Start()
    {
        nitrousApplied = false;
        initialFOV = camera.fov;

    }

    // Update is called once per frame
    void Update()
    {
        if (nitrousApplied)
        {
            camera.fov = Mathf.Lerp(camera.fov, nitrousFOV, Time.deltaTime * 1.5f);
        }
        else if (camera.fov != initialFOV)
        {
            camera.fov = Mathf.Lerp(camera.fov, initialFOV, Time.deltaTime * 2.0f);
        }
    }
}
