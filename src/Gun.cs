using UnityEngine;

/// <summary>
/// The sniper rifle. Shoot casts a ray along the gun's forward axis and damages the first object on
/// it. While Zooming, the main camera's field of view narrows with IndexZoom (0 to 6).
/// </summary>
public class Gun : MonoBehaviour
{
    public int IndexZoom;
    public bool Zooming;
    public bool Active = true;
    public int Damage = 100;
    public float Range = 1000f;
    public float NormalFOV = 60f;
    public float ZoomFOV = 30f;
    public float ZoomStep = 4f;

    void Update()
    {
        Camera.main.fieldOfView = Zooming ? ZoomFOV - IndexZoom * ZoomStep : NormalFOV;
    }

    public void Shoot()
    {
        RaycastHit hit;
        if (Physics.Raycast(transform.position, transform.forward, out hit, Range))
        {
            hit.collider.gameObject.SendMessage("ApplyDamage", Damage, SendMessageOptions.DontRequireReceiver);
        }
    }
}
