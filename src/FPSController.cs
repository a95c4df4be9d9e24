using UnityEngine;

/// <summary>
/// The player's controller. GameplayUIController looks it up; the user's finger turns the player.
/// </summary>
public class FPSController : MonoBehaviour
{
}
