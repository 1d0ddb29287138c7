/*
 * Moves a chase camera behind the object tagged CameraFollow in LateUpdate, after that object has
 * moved in Update. The camera's yaw eases toward the target's direction of travel, measured from
 * how far the target moved since the last frame. When followVelocity is off, it eases toward the
 * target's own yaw instead. The camera's height eases toward the target's height plus height. It
 * then sits distance behind the target at that yaw and looks at the target's centre of mass, or at
 * its pivot when it has no rigidbody. On Windows, the arrow keys rotate the camera about its
 * forward axis in Update, before LateUpdate sets the final look direction.
 */
using UnityEngine;

public class CameraFollowScript : MonoBehaviour
{

    public float distance = 10.0f;
    public float height = 5.0f;
    public float targetHeightRatio = 0.5f;
    public float heightDamping = 2.0f;
    public float rotationDamping = 2.5f;
    public bool followVelocity = true;

    public float velocityDamping = 5.0f;

    private Transform target;

    private Vector3 lastPos = Vector3.zero;
    private Vector3 currentVelocity = Vector3.zero;
    private Vector3 tempHeight;


    private float wantedRotationAngle = 0;
    /// <summary>
    /// Makes the first LateUpdate seed lastPos and the heading from the target, so the first speed
    /// sample is zero instead of a jump from the origin.
    /// </summary>
    private bool reset = true;

    // Use this for initialization
    void Start()
    {
        target = GameObject.FindGameObjectWithTag("CameraFollow").transform;
        // These overwrite whatever distance and height the inspector held.
        distance = 7.0f;
        height = 1.75f;
    }

    // Update is called once per frame
    void Update()
    {


        checkInput();
    }

    void LateUpdate()
    {
        if (!target)
            return;

        if (reset)
        {
            lastPos = target.position;
            wantedRotationAngle = target.eulerAngles.y;
            currentVelocity = target.forward * 2;
            reset = false;
        }

        // calculate the current velocity of the target
        Vector3 v = (target.position - lastPos) / Time.deltaTime;
        // Vertical motion is dropped, so climbing or falling alone cannot pass the speed test
        // below.
        v.y = 0;
        // Below 1 unit per second the target counts as stopped and the previous heading is kept,
        // so small jitter does not swing the camera.
        if (v.magnitude > 1)
        {
            // Blending the velocity smooths the heading: with velocityDamping 5 and 0.02 s frames,
            // each frame moves 10% of the way toward v.
            currentVelocity = Vector3.Lerp(currentVelocity, v, velocityDamping * Time.deltaTime);
            // Atan2(x, z) gives a yaw measured from +z, so a velocity of (1, 0, 1) gives 45
            // degrees.
            wantedRotationAngle = Mathf.Atan2(currentVelocity.x, currentVelocity.z) * Mathf.Rad2Deg;
        }
        lastPos = target.position;

        if (!followVelocity)
            wantedRotationAngle = target.transform.eulerAngles.y;

        float wantedHeight = target.position.y + height;
        float currentRotationAngle = transform.eulerAngles.y;
        float currentHeight = transform.position.y;

        // LerpAngle takes the short way round, so going from 350 to 10 turns 20 degrees, not 340.
        currentRotationAngle = Mathf.LerpAngle(currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
        currentHeight = Mathf.Lerp(currentHeight, wantedHeight, heightDamping * Time.deltaTime);

        Quaternion currentRotation = Quaternion.Euler(0, currentRotationAngle, 0);

        transform.position = target.position;
        // The offset runs backward along the camera's smoothed yaw, not the target's current
        // facing.
        transform.position -= currentRotation * Vector3.forward * distance;

        tempHeight = transform.position;
        tempHeight.y = currentHeight;
        transform.position = tempHeight;

        if (target.rigidbody)
        {
            // Dividing each axis by localScale cancels the scaling that TransformPoint applies on
            // the next line.
            Vector3 com = Vector3.Scale(target.rigidbody.centerOfMass, new Vector3(1 / target.transform.localScale.x, 1 / target.transform.localScale.y, 1 / target.transform.localScale.z));
            com = target.transform.TransformPoint(com);

            // The aim point is raised by height * targetHeightRatio, which is 1.75 * 0.5 = 0.875
            // units after Start.
            transform.LookAt(com + (Vector3.up * height * targetHeightRatio));
        }

        else
            transform.LookAt(target.position + (Vector3.up * height * targetHeightRatio));
    }

    void checkInput()
    {
        if ((Application.platform == RuntimePlatform.WindowsEditor) || (Application.platform == RuntimePlatform.WindowsPlayer) || (Application.platform == RuntimePlatform.WindowsWebPlayer))
        {
            if (Input.GetKey(KeyCode.RightArrow))
            {
                rotateCamera(-1);
            }
            else if (Input.GetKey(KeyCode.LeftArrow))
            {
                rotateCamera(1);
            }
        }
    }

    void rotateCamera(int dir)
    {
        transform.Rotate(new Vector3(0, 0, dir));
    }
}
