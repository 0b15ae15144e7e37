using UnityEngine;

/// <summary>
/// The "Powerup Controller" that Game1Var keeps a reference to.
/// </summary>
[System.Serializable]
public class PowerupController : MonoBehaviour
{
}
