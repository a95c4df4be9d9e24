using UnityEngine;

/// <summary>
/// On the player: passes the shoot and zoom controls to the gun held.
/// </summary>
public class GunHanddle : MonoBehaviour
{
    public Gun CurrentGun;

    void Start()
    {
        CurrentGun = GetComponent<Gun>();
    }

    public void Shoot()
    {
        CurrentGun.Shoot();
    }

    public void Zoom()
    {
        CurrentGun.Zooming = !CurrentGun.Zooming;
    }
}
