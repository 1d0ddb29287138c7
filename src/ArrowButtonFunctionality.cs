/*
 * Drives two on-screen arrow buttons from the first touch and exposes their held state through the
 * static leftButtonPressed and rightButtonPressed flags, which other scripts can read. Start looks
 * up the scene objects named LeftButton and RightButton. When ControlChangingScript.CONTROLVALUE
 * is 1, it shows both buttons in their up textures with both flags cleared. Update repeats that
 * check every frame. With that control value and PausingApplication.paused false, it keeps the
 * buttons visible and tracks the touch; otherwise it hides both buttons and leaves the flags as
 * they were.
 */
using UnityEngine;

public class ArrowButtonFunctionality : MonoBehaviour
{

    public GUITexture leftButton;
    public GUITexture rightButton;
    public Texture leftUpButton;
    public Texture leftDownButton;
    public Texture rightUpButton;
    public Texture rightDownButton;
    /// <summary>
    /// Static, so any script can read the arrow state without a reference. The value lasts across
    /// scene loads until Start or a released touch clears it.
    /// </summary>
    public static bool leftButtonPressed = false;
    public static bool rightButtonPressed;
    bool displayGui;
    // Use this for initialization
    void Start()
    {
        // GameObject.Find returns null when no active object has that name, so the scene must
        // contain LeftButton and RightButton or the next lines throw.
        leftButton = GameObject.Find("LeftButton").guiTexture;
        rightButton = GameObject.Find("RightButton").guiTexture;
        if (ControlChangingScript.CONTROLVALUE == 1)
        {
            leftButton.enabled = true;
            rightButton.enabled = true;
            leftButton.texture = leftUpButton;
            rightButton.texture = rightUpButton;
            leftButtonPressed = false;
            rightButtonPressed = false;
        }
        // On Android, iPhone and Windows Phone players, the same lookup and reset run a second
        // time and displayGui is set.
        if (Application.platform == RuntimePlatform.Android || (Application.platform == RuntimePlatform.IPhonePlayer) || (Application.platform == RuntimePlatform.WP8Player))
        {
            displayGui = true;
            leftButton = GameObject.Find("LeftButton").guiTexture;
            rightButton = GameObject.Find("RightButton").guiTexture;
            if (ControlChangingScript.CONTROLVALUE == 1)
            {
                leftButton.enabled = true;
                rightButton.enabled = true;
                leftButton.texture = leftUpButton;
                rightButton.texture = rightUpButton;
                leftButtonPressed = false;
                rightButtonPressed = false;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (ControlChangingScript.CONTROLVALUE == 1 && !PausingApplication.paused)
        {
            leftButton.enabled = true;
            rightButton.enabled = true;
            // Only touch index 0 is examined, so a finger that lands on an arrow while another
            // finger is already down is ignored.
            if (Input.touchCount > 0 && !PausingApplication.paused)
            {
                Touch touch = Input.GetTouch(0);
                // Began, Moved and Stationary all count as holding, so a press stays set while the
                // finger rests on the button. Sliding off the button does not clear it; only the
                // ended branch below does.
                if ((touch.phase == TouchPhase.Began) || (touch.phase == TouchPhase.Moved) || (touch.phase == TouchPhase.Stationary))
                {
                    if (leftButton.HitTest(touch.position))
                    {
                        leftButton.texture = leftDownButton;
                        leftButtonPressed = true;
                    }
                    if (rightButton.HitTest(touch.position))
                    {
                        rightButton.texture = rightDownButton;
                        rightButtonPressed = true;
                    }
                }
                // Any ended or cancelled first touch releases both arrows, even when it ended outside them.
                if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
                {
                    leftButton.texture = leftUpButton; leftButtonPressed = false;
                    rightButton.texture = rightUpButton;
                    rightButtonPressed = false;
                }
            }
        }
        else
        {
            // Hiding the buttons does not reset their textures or the static flags.
            leftButton.enabled = false;
            rightButton.enabled = false;
        }
    }
}
