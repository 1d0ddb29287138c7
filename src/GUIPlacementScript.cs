/*
 * Places the GUITexture on its own object once, in Start, using the screen size. A screen at most
 * 480 wide or at most 320 high gets a 64 by 64 inset; every larger screen gets 128 by 128. The
 * object named tortoiseButton gets its inset at (0, 0), so it extends from its anchor in +x and
 * +y. Any other object is shifted by its full width in -x, so its edge ends at the anchor. Unlike
 * ButtonPlacement, nothing is recomputed after Start.
 */
using UnityEngine;

public class GUIPlacementScript : MonoBehaviour
{

    private GUITexture myGUITexture = null;
    public int imageWidth;
    public int imageHeight;
    void Awake()
    {
        myGUITexture = gameObject.GetComponent("GUITexture") as GUITexture;
    }
    // Use this for initialization
    void Start()
    {
        // The height test makes a 1024 by 320 screen use this small branch.
        if (Screen.width <= 480 || Screen.height <= 320)
        {
            if (this.gameObject.name == "tortoiseButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (0),
                    (0),
                    32 * 2,
                    32 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-(32 * 2)),
                    (0),
                    (32 * 2),
                    32 * 2

                    );
            }
        }
        else if (Screen.width <= 800)
        {
            if (this.gameObject.name == "tortoiseButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (0),
                    (0),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-(64 * 2)),
                    (0),
                    (64 * 2),
                    64 * 2

                    );
            }

        }

        else
        {
            if (this.gameObject.name == "tortoiseButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (0),
                    (0),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-(64 * 2)),
                    (0),
                    (64 * 2),
                    64 * 2

                    );
            }
        }
    }
}
