/*
 * Plays the two death sequences and reloads the current scene. GameOver sets dead, which fades the
 * camera out. GameOver2 picks one of the three loaded death images, shows it through the camera's
 * fade and overlay, and sets dead2. In either state, Update counts the shared deathWait down by
 * frame time and lowers the camera volume, then reloads the scene.
 */
using System;
using UnityEngine;

#pragma warning disable 168, 219
#pragma warning disable 626

[Serializable]
public class GameOverPlayhouse : MonoBehaviour
{
    public Texture2D[] deathTexture;

    public bool dead;

    public bool dead2;

    public float deathWait;

    public GameObject snarl;

    public GameOverPlayhouse ()
    {
        deathTexture = new Texture2D[3];
    }

    public virtual void Start()
    {
        deathTexture[0] = (Texture2D)Resources.Load("PlayhouseDeath1");
        deathTexture[1] = (Texture2D)Resources.Load("PlayhouseDeath2");
        deathTexture[2] = (Texture2D)Resources.Load("PlayhouseDeath3");
    }

    public virtual void Update()
    {
        if (dead)
        {
            // Sent again on every frame while dead.
            Camera.main.SendMessage("fadeOut", 0.5f);
            if (deathWait > 0)
            {
                deathWait -= Time.deltaTime;
                // Volume drops at one unit per second, so a volume of 1 is silent after one second
                // of the wait.
                Camera.main.audio.volume = Camera.main.audio.volume - Time.deltaTime;
            }
            else
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }

        if (dead2)
        {
            ((ScreenOverlay)Camera.main.GetComponent(typeof(ScreenOverlay))).intensity = 3.5f;
            if (deathWait > 0)
            {
                deathWait -= Time.deltaTime;
                Camera.main.audio.volume = Camera.main.audio.volume - Time.deltaTime;
            }
            else
            {
                Application.LoadLevel(Application.loadedLevel);
            }
        }
    }

    public virtual void GameOver()
    {
        dead = true;
    }

    public virtual void GameOver2()
    {
        CameraFade fade = (CameraFade)Camera.main.GetComponent(typeof(CameraFade));
        // The integer Range excludes its upper end, so the index is 0, 1 or 2.
        fade.fadeOutTexture = deathTexture[UnityEngine.Random.Range(0, deathTexture.Length)];
        ScreenOverlay overlay = (ScreenOverlay)Camera.main.GetComponent(typeof(ScreenOverlay));
        overlay.texture = fade.fadeOutTexture;

        dead2 = true;
    }

    public virtual void Main()
    {
        // deathWait is the delay in seconds before the reload.
        deathWait = 1.5f;
    }
}
