/*
 * Draws a small blip at the player's position inside this camera's viewport rectangle, as a GUI
 * overlay.
 */
using UnityEngine;

public class Map : MonoBehaviour
{
    public Texture2D BlipTex;
    public GameObject Player;

    void OnGUI()
    {
        Vector3 playerPos = camera.WorldToViewportPoint(Player.transform.position);
        // GUI y runs downward, hence the 1 - term, and the -2 centres the 4x4 blip. With rect
        // 0.75, 0.75, 0.25, 0.25, the player at viewport 0.5, 0.5 and an 800x600 screen, the
        // blip's corner lands at 698, 73.
        GUI.DrawTexture(new Rect(
                    (Screen.width) *
                    (camera.rect.x + playerPos.x * camera.rect.width) - 2f,
                    (Screen.height) *
                    (1 - (camera.rect.y + playerPos.y * camera.rect.height)) - 2f,
                    4, 4),
                BlipTex);
    }
}
