using UnityEngine;
namespace SWS
{
    /// <summary>
    /// Drives a spline-walking attacker that walks with a rifle animation until it reaches waypoint
    /// 3 or Fire is called. It then stops, faces Target and fires once: it sends Target "Die",
    /// stores "Terrorist" as SenderName in PlayerPrefs, plays the shot animation and launches a
    /// bullet. Two real seconds later it switches to idle. Movement speed is forced to 0 or 1.5
    /// each frame from Time.timeScale.
    /// </summary>
    public class CivilianAttacker : MonoBehaviour
    {

        public GameObject Target;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public bool isDead;
        public int AttackPoint;
        public GameObject BulletPrfabe, BulletInstantePoint;
        private Animation _animation;
        public bool shoot;
        private float timeofshootStart;
        public bool FireCall;
        // Use this for initialization
        void Start()
        {
            _GameplayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
            MoveScript = gameObject.GetComponent<splineMove>();
            AnimatorMoveScript = gameObject.GetComponent<MoveAnimator>();
            _animation = gameObject.GetComponent<Animation>();
        }

        // Update is called once per frame
        void Update()
        {
            // Passing waypoint 3 latches FireCall, and nothing in this class clears it.
            if (MoveScript.currentPoint == 3)
            {
                FireCall = true;
            }
            if (!FireCall && AnimatorMoveScript.speed > 0)
            {
                _animation.Play("Walk_Rifle");
            }
            else if (FireCall)
            {
                MoveScript.Stop();
                transform.LookAt(Target.transform);
                if (!shoot)
                {
                    timeofshootStart = Time.realtimeSinceStartup;
                    Target.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
                    PlayerPrefs.SetString("SenderName", "Terrorist");
                    _animation.Play("Shot_Rifle");
                    BulletShoot();
                    // shoot is never reset here, so the shot happens once and later frames only
                    // wait for the idle switch.
                    shoot = true;
                }
                else
                {
                    // Real time is used, so the two-second wait still elapses while Time.timeScale
                    // is 0.
                    if (Time.realtimeSinceStartup - timeofshootStart > 2f)
                    {
                        _animation.Play("Idle");
                    }
                }
            }
            // These writes come after the animation checks, so this frame's checks saw the speed
            // from before this point.
            if (Time.timeScale == 0)
            {
                AnimatorMoveScript.speed = 0;
            }
            else if (Time.timeScale > 0)
            {
                AnimatorMoveScript.speed = 1.5f;
            }
        }
        public void BulletShoot()
        {
            // The bullet gets a zero-damage Projectile and a gravity-free Rigidbody, added if the
            // prefab lacks them. It re-aims at Target only when the heights differ widely: with
            // the muzzle at y=2, a target above y=3 or below y=1. Otherwise it flies along the
            // muzzle's forward direction at 50 units per second.
            GameObject clone = (GameObject)Instantiate(BulletPrfabe, BulletInstantePoint.transform.position, BulletInstantePoint.transform.rotation);
            if (!clone.GetComponent<Projectile>())
            {
                clone.AddComponent("Projectile");
            }
            if (!clone.rigidbody)
            {
                clone.AddComponent("Rigidbody");
            }
            clone.rigidbody.useGravity = false;
            Projectile _projectile = clone.GetComponent<Projectile>();
            _projectile.playerTarget = Target;
            _projectile.damage = 0;
            _projectile.destructionTime = .5f;
            if (Target.transform.position.y > (clone.transform.position.y * 1.5f) || (Target.transform.position.y * 2f) < clone.transform.position.y)
            {
                clone.transform.LookAt(Target.transform);
            }

            clone.rigidbody.velocity = clone.transform.forward * 50.0F;
        }
        public void Fire()
        {
            FireCall = true;
        }
    }
}
