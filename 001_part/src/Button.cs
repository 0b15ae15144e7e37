using UnityEngine;

/// <summary>
/// A click released over the button sends Press to its object, unless the button is disabled.
/// </summary>
public class Button : MonoBehaviour
{
	public bool disabled;

	void OnMouseUpAsButton()
	{
		if (!disabled) SendMessage("Press");
	}
}
