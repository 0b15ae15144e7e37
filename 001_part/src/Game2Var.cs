using UnityEngine;

public class Game2Var : MonoBehaviour
{
	public static GameObject textInteract;
}
