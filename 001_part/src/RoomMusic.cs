/*
 * Keeps one music object across scene loads using a static flag. It removes itself in the "menu"
 * and "secretBook" scenes, and in the other scenes it sets the volume by scene name.
 */
using System;
using UnityEngine;

[Serializable]
public class RoomMusic : MonoBehaviour
{
	[NonSerialized]
	public static bool instance;

	public virtual void Awake()
	{
		// A copy that finds the flag already set is destroyed. Destroy takes effect only at the
		// end of the frame, so the lines below still run for this copy.
		if (instance) {
			UnityEngine.Object.Destroy(gameObject);
		}
		instance = true;
		UnityEngine.Object.DontDestroyOnLoad(gameObject);
	}

	public virtual void Update()
	{
		if (Application.loadedLevelName == "menu" || Application.loadedLevelName == "secretBook") {
			// The flag is cleared before the object is destroyed so that a music object in a later
			// scene can become the kept one.
			instance = false;
			UnityEngine.Object.Destroy(gameObject);
		}
		if (Application.loadedLevelName == "secret4") {
			// The volume goes up from secret4 (0.25) to secret1 (1); in any other scene it keeps
			// its last value.
			audio.volume = 0.25f;
		}
		if (Application.loadedLevelName == "secret3") {
			audio.volume = 0.5f;
		}
		if (Application.loadedLevelName == "secret2") {
			audio.volume = 0.75f;
		}
		if (Application.loadedLevelName == "secret1") {
			audio.volume = 1;
		}
	}

}
