using UnityEngine;

/// <summary>
/// When the application is asked to quit, it cancels the quit and loads the "windows98" scene
/// instead.
/// </summary>
[System.Serializable]
public class DesktopLoader : MonoBehaviour {
	public DesktopLoader() {
	}
	public virtual void Start() {
	}

	public virtual void Update() {
	}

	//This loads our desktop when the player quits
	public virtual void OnApplicationQuit() {
		//First thing, deny the quit request
		Application.CancelQuit();

		//Load the desktop as fast as possible
		Application.LoadLevel("windows98");
	}

	public virtual void Main() {
	}
}
