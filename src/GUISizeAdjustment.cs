/*
 * Scales IMGUI drawing from an 800 by 480 design layout to the real screen. AutoResize sets
 * GUI.matrix to scale x by Screen.width / 800 and y by Screen.height / 480. On a 1600 by 960
 * screen, GUI calls made after it in the same OnGUI are drawn twice as large.
 */
using UnityEngine;

public class GUISizeAdjustment : MonoBehaviour
{
    public static float designWidth = 800f;
    public static float designHeight = 480f;
    public static float deltaWidth;
    public static float deltaHeight;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public static void AutoResize()
    {
        deltaHeight = Screen.height / designHeight;
        deltaWidth = Screen.width / designWidth;
        Vector2 resizeRatio = new Vector2(deltaWidth, deltaHeight);

        GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, new Vector3(resizeRatio.x, resizeRatio.y, 1));


    }

    /// <summary>
    /// Scales one rect instead of the matrix: x and width use the width ratio, and y uses the
    /// height ratio. Calling it also refreshes the static deltaWidth and deltaHeight.
    /// </summary>
    public static Rect GetResizedRect(Rect rect)
    {
        deltaHeight = Screen.height / designHeight;
        deltaWidth = Screen.width / designWidth;
        rect.x *= deltaWidth;
        rect.y *= deltaHeight;
        rect.width *= deltaWidth;
        rect.height *= deltaWidth;
        return rect;
    }
}
