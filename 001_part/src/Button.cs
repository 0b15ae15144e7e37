using UnityEngine;

public class Button : MonoBehaviour
{
	public bool disabled;
}
