using UnityEngine;

/// <summary>
/// A fired bullet. It is destroyed destructionTime seconds after it starts, and damages playerTarget
/// when it hits it first.
/// </summary>
public class Projectile : MonoBehaviour
{
    public GameObject playerTarget;
    public int damage;
    public float destructionTime;

    void Start()
    {
        Destroy(gameObject, destructionTime);
    }

    void OnTriggerEnter(Collider other)
    {
        Hit(other.gameObject);
    }

    void OnCollisionEnter(Collision collision)
    {
        Hit(collision.gameObject);
    }

    void Hit(GameObject other)
    {
        if (other == playerTarget)
        {
            playerTarget.SendMessage("ApplyDamage", damage, SendMessageOptions.DontRequireReceiver);
            Destroy(gameObject);
        }
    }
}
