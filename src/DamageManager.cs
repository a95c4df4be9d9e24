using UnityEngine;

/// <summary>
/// Health of anything the gun can kill. At 0 HP a civilian leaves its name for the fail reason, then
/// the object gets its DeathMessage ("Die", "Dead", "WrongDead"); with none it is destroyed.
/// </summary>
public class DamageManager : MonoBehaviour
{
    public int HP = 100;
    public string DeathMessage;

    public void ApplyDamage(int damage)
    {
        if (HP <= 0)
        {
            return;
        }
        HP -= damage;
        if (HP > 0)
        {
            return;
        }
        if (gameObject.tag == "Civilian")
        {
            PlayerPrefs.SetString("SenderName", "Civilian");
        }
        if (string.IsNullOrEmpty(DeathMessage))
        {
            Destroy(gameObject);
        }
        else
        {
            gameObject.SendMessage(DeathMessage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
