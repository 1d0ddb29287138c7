/*
 * Sizes the GUITexture's inset once, in Start, from the screen width in four classes ranging from
 * 10 by 81 to 15 by 168 pixels. x is minus half the width, which centres the texture horizontally.
 * y is minus the height divided by 4.066, floored; for a height of 122 that is -Floor(30.0) = -30.
 */
using UnityEngine;

public class NitrousMeterAdjustment : MonoBehaviour
{
    private Rect tempPixelInset;
    private void Start()
    {
        // Rect is a struct, so the inset is copied, edited and assigned back at the end.
        tempPixelInset = transform.guiTexture.pixelInset;
        if (Screen.width <= 480)
        {
            tempPixelInset.width = 10;
            tempPixelInset.height = 81f;
        }
        else if (Screen.width <= 800)
        {
            tempPixelInset.width = 15;
            tempPixelInset.height = 122f;
        }
        else if (Screen.width <= 1280)
        {
            tempPixelInset.width = 15;
            tempPixelInset.height = 148f;
        }
        else
        {
            tempPixelInset.width = 15;
            tempPixelInset.height = 168f;
        }
        tempPixelInset.x = -(tempPixelInset.width / 2);
        tempPixelInset.y = -Mathf.Floor(tempPixelInset.height / 4.066f);
        transform.guiTexture.pixelInset = tempPixelInset;
    }

    private void Update()
    {

    }
}
