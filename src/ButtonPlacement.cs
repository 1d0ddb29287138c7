/*
 * Sizes the GUITexture on its own object from the current screen size, once in Start and again in
 * every Update, so it follows resolution and orientation changes. A screen at most 480 wide or at
 * most 320 high gets a 64 by 64 inset; every larger screen gets 128 by 128. The inset's x and y
 * are minus half the size, so the texture is centred on the object's GUI position. Each size class
 * has one branch for an object named LeftButton and one for any other object, and both branches
 * set the same rectangle.
 */
using UnityEngine;

public class ButtonPlacement : MonoBehaviour
{

    /// <summary>
    /// Filled in Awake, which runs before Start, so Start and Update can use it. Without a
    /// GUITexture on the object this stays null and the inset assignments throw.
    /// </summary>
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
        // The small-screen test runs first and checks height too, so a 1024 by 320 screen counts
        // as small even though it is wider than 800.
        if (Screen.width <= 480 || Screen.height <= 320)
        {
            if (this.gameObject.name == "LeftButton")
            {
                // Rect(x, y, width, height): an offset of -32 on both axes puts the centre of the
                // 64-pixel square on the anchor.
                myGUITexture.pixelInset = new Rect(

                    (-32),
                    (-32),
                    (32 * 2),
                    32 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-32),
                    (-32),
                    (32 * 2),
                    32 * 2

                    );
            }
        }
        else if (Screen.width <= 800)
        {
            if (this.gameObject.name == "LeftButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
        }
        else
        {
            // Wider than 800 pixels gets the same 128-pixel square as the middle class.
            if (this.gameObject.name == "LeftButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        // Same selection as Start, recomputed each frame so a resized or rotated screen picks up
        // the matching size.
        if (Screen.width <= 480 || Screen.height <= 320)
        {
            if (this.gameObject.name == "LeftButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (-32),
                    (-32),
                    (32 * 2),
                    32 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-32),
                    (-32),
                    (32 * 2),
                    32 * 2

                    );
            }
        }
        else if (Screen.width <= 800)
        {
            if (this.gameObject.name == "LeftButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
        }
        else
        {
            if (this.gameObject.name == "LeftButton")
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
            else
            {
                myGUITexture.pixelInset = new Rect(

                    (-64),
                    (-64),
                    (64 * 2),
                    64 * 2

                    );
            }
        }
    }
}
