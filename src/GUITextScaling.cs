/*
 * Sets the TextMesh font size once from the screen width: 15 up to 480 pixels, 30 up to 800, and
 * 40 above that.
 */
using UnityEngine;

public class GUITextScaling : MonoBehaviour
{

    public int fontSize;
    // Use this for initialization
    void Start()
    {
        if (Screen.width <= 480)
        {
            fontSize = 15;
        }
        else if (Screen.width <= 800)
        {
            fontSize = 30;
        }
        else
        {
            fontSize = 40;
        }

        transform.GetComponent<TextMesh>().fontSize = fontSize;
    }
}
