/*
 * Waits for a Player collision. After it, each frame sends fadeOut to the camera and counts
 * winWait down by frame time. The scene named by level loads once winWait is no longer positive.
 */
using System;
using UnityEngine;

#pragma warning disable 168, 219
#pragma warning disable 626

[Serializable]
public class GoalPlayhouse : MonoBehaviour
{
    public bool win;

    public float winWait;

    public string level;

    public GoalPlayhouse () {}

    public virtual void Start() {}

    public virtual void Update()
    {
        if (win)
        {
            Camera.main.SendMessage("fadeOut", 1);
            if (winWait > 0)
            {
                winWait -= Time.deltaTime;
            }
            else
            {
                // Runs again on every later frame, because win stays set.
                Application.LoadLevel(level);
            }
        }
    }

    public virtual void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.tag == "Player")
        {
            win = true;
        }
    }

    public virtual void Main()
    {
        winWait = 0.5f;
    }
}
