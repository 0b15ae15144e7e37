/*
 * Moves this object back and forth along x between where it starts and where endObject sits, and
 * turns a Player that touches it into a game over. Start records both ends, so it must run before
 * FixedUpdate uses them. Each unpaused physics step picks the lower and upper x bound, reverses
 * direction and mirrors the scale once the object passes a bound, then moves 0.02 along x. Only
 * the first Player contact sends GameOver2 and plays the snarl.
 */
using System;
using UnityEngine;

[Serializable]
public class EnemyController : MonoBehaviour
{
    public GameObject endObject;

    public Vector3 start;

    public Vector3 end;

    public Vector3 smaller;

    public Vector3 larger;

    public bool movingLeft;

    public float originX;

    public bool dead;

    public EnemyController () {}

    public virtual void Start()
    {
        start = transform.position;
        end   = endObject.transform.position;

        // Keeps the unflipped x scale, so each turn sets a facing of plus or minus this value
        // whatever the current sign is.
        originX = transform.localScale.x;
    }

    public virtual void FixedUpdate()
    {
        if (!Game2Pause.paused)
        {
            Vector3 scale;

            Vector3 position = transform.position;
            // Holds z at the starting depth so that physics contacts cannot push the object out of
            // its plane.
            position.z =  start.z;
            transform.position = position;

            // Either end may lie to the left. For example, start.x 5 and end.x 2 give smaller 2
            // and larger 5.
            if (start.x <= end.x)
            {
                smaller = start;
                larger  = end;
            }
            else
            {
                smaller = end;
                larger  = start;
            }

            // Turns only while still heading past the bound, so it overshoots by at most one step
            // and does not flip again on every step while outside.
            if (transform.position.x < smaller.x && movingLeft)
            {
                movingLeft = false;

                scale      =  transform.localScale;
                scale.x    =  originX;
                transform.localScale = scale;
            }
            else if (transform.position.x > larger.x && !movingLeft)
            {
                movingLeft = true;

                scale      =  transform.localScale;
                scale.x    =  -originX;
                transform.localScale = scale;
            }

            if (movingLeft)
            {
                position   =  transform.position;
                position.x =  transform.position.x - 0.02f;
                transform.position = position;
            }
            else
            {
                position   =  transform.position;
                position.x =  transform.position.x + 0.02f;
                transform.position = position;
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        // The dead flag limits this to the first Player contact.
        if (collision.gameObject.tag == "Player" && !dead)
        {
            GameObject player = collision.gameObject;
            player.SendMessage("GameOver2");
            GameObject.Find("Dog Snarl").audio.Play();
            dead = true;
        }
    }

    public virtual void Main() {}
}
