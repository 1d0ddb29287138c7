/*
 * Turns this light's yaw in 90-degree steps that follow the PlayerCar's heading band, keeping the
 * x and z angles read in Start. Headings above 30 up to 150 aim the light at 65 degrees, above 150
 * up to 240 at 155, above 240 up to 340 at 245, and all others at 335. Quaternion.Lerp with 2 *
 * deltaTime eases the light toward its target each frame instead of snapping to it.
 */
using UnityEngine;

public class RotatingLight : MonoBehaviour
{

    public Transform player;
    public Quaternion lightRotation;
    public float rotatX;
    public float rotatZ;
    private float carYrotation;
    public float lightRotationValue;
    // Use this for initialization
    void Start()
    {
        player = GameObject.FindGameObjectWithTag("PlayerCar").transform;
        lightRotation = transform.rotation;
        rotatX = transform.eulerAngles.x;
        rotatZ = transform.eulerAngles.z;
        // Set here, so any inspector value for lightRotationValue is replaced once Start runs.
        lightRotationValue = 65;
    }

    // Update is called once per frame
    void Update()
    {
        carYrotation = player.eulerAngles.y;
        // eulerAngles.y lies in 0 to 360, so the last step takes headings above 340 and up to 30.
        if (carYrotation > 30 && carYrotation <= 150)
        {
            lightRotation = Quaternion.Euler(new Vector3(rotatX, lightRotationValue, rotatZ));
            transform.rotation = Quaternion.Lerp(transform.rotation, lightRotation, 2 * Time.deltaTime);
        }
        else if (carYrotation > 150 && carYrotation <= 240)
        {
            lightRotation = Quaternion.Euler(new Vector3(rotatX, lightRotationValue + 90, rotatZ));
            transform.rotation = Quaternion.Lerp(transform.rotation, lightRotation, 2 * Time.deltaTime);
        }
        else if (carYrotation > 240 && carYrotation <= 340)
        {
            lightRotation = Quaternion.Euler(new Vector3(rotatX, lightRotationValue + 180, rotatZ));
            transform.rotation = Quaternion.Lerp(transform.rotation, lightRotation, 2 * Time.deltaTime);
        }
        else if (carYrotation > 340 || carYrotation <= 30)
        {
            lightRotation = Quaternion.Euler(new Vector3(rotatX, lightRotationValue + 270, rotatZ));
            transform.rotation = Quaternion.Lerp(transform.rotation, lightRotation, 2 * Time.deltaTime);
        }
    }
}
