/*
 * A pickup that adds 10 to CarMovement.nitrousTimer when the player car touches it. It then hides
 * and stops colliding until nitrousOffTimer seconds have passed.
 */
using UnityEngine;

public class NitrousObjectScript : MonoBehaviour
{
    public float nitrousOffTimer = 2.0f;
    public bool displayNitrous = true;
    public float timeCounter = 0.0f;

    void Start()
    {
        // Overrides the inspector value, so the pickup reappears after 5 seconds unless the field
        // is changed after Start.
        nitrousOffTimer = 5.0f;
    }

    void Update()
    {
        if (displayNitrous)
        {
            gameObject.GetComponentInChildren<Renderer>().renderer.enabled = true;
            transform.collider.enabled = true;
        }
        else
        {
            // Only the first Renderer found on the object or its children is toggled, and the
            // disabled collider blocks further pickups until the pickup reappears.
            gameObject.GetComponentInChildren<Renderer>().renderer.enabled = false;
            transform.collider.enabled = false;
            timeCounter += Time.deltaTime;
            if (timeCounter >= nitrousOffTimer)
            {
                displayNitrous = true;
                timeCounter = 0.0f;
            }
        }
    }

    void OnTriggerEnter(Collider obj)
    {
        if (obj.gameObject.tag == "PlayerCar")
        {
            displayNitrous = false;
            CarMovement.nitrousTimer += 10.0f;
            CarMovement.nitrousPickedUp = true;
        }
    }
}
