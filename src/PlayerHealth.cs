using UnityEngine;

/// <summary>
/// The player's health. Shooters send ApplyDamage; the game-over checks read Dead.
/// </summary>
public class PlayerHealth : MonoBehaviour
{
    public int Health = 100;
    public bool Dead;

    public void ApplyDamage(int damage)
    {
        Health -= damage;
        if (Health <= 0)
        {
            Health = 0;
            Dead = true;
        }
    }
}
