/*
 * Plays the AudioSource at a pitch derived each frame from the static carSpeed: pitch = carSpeed /
 * 100 + 0.2, so speed 80 gives 1.0. Setting startMusic true starts playback once, and then the
 * flag clears.
 */
using UnityEngine;
[RequireComponent(typeof(AudioSource))]

public class AudioPlay : MonoBehaviour
{
    public static float carSpeed;
    public static bool startMusic = false;
    public float pitchValue;
    // Use this for initialization
    void Start()
    {
        startMusic = false;
        audio.pitch = 0;
        pitchValue = audio.pitch;
        carSpeed = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (startMusic)
        {
            audio.Play(); startMusic = false;
        }
        audio.pitch = (carSpeed / 100) + 0.2f;

        pitchValue = audio.pitch;
    }
}
