/*
 * Advances an AI car's own checkpoint and lap progress when it drives through this trigger. It
 * accepts only the checkpoint that car expects next, and it wraps to the first checkpoint after
 * the last.
 */
using UnityEngine;


public class AICheckpointScript : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider other)
    {
        if (!other.CompareTag("AI"))
            return;

        // The AI collider sits on a child object, and its parent carries the progress script.
        AICarCheckpointScript ai = other.transform.parent.GetComponent<AICarCheckpointScript>();

        // A lap is counted when checkpoint 0 is passed. With three checkpoints, passes of 0, 1, 2
        // give lapCounter 1, and the next pass of 0 after the wrap gives lapCounter 2.
        if (transform == ai.checkpointArray[ai.currentCheckPoint].transform)
        {
           
            if (ai.currentCheckPoint + 1 < ai.checkpointArray.Length)
            { 
                if(ai.currentCheckPoint==0)
                    ai.lapCounter++;

                ai.currentCheckPoint++;
                ai.checkpointCounter++;
            }
            else
            {
                ai.currentCheckPoint = 0;
                ai.checkpointCounter++;
            }
   
            
        }
    }

}
