using UnityEngine;
namespace SWS
{
    /// <summary>
    /// Runs an enemy along a spline with two scripted actions. At waypoint CivilinShootPoint, once
    /// its speed reads zero, it shoots the civilian Target once, sending it "Die" and sending
    /// Femail_target "MoveResume". At PlayerShoot_point it latches FireCall, and from then on it
    /// faces PlayerTarget and fires every shootInterval seconds of real time. Movement speed is
    /// overwritten to 0 or 1.5 each frame from Time.timeScale.
    /// </summary>
    public class CivilianAttackerL8 : MonoBehaviour
    {

        public GameObject Target;
        public GameObject PlayerTarget;
        public GameObject Femail_target;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public GameObject BulletPrfabe, BulletInstantePoint;
        private Animation _animation;
        public bool shoot;
        private float timeofshootStart;
        public bool FireCall;
        public int CivilinShootPoint;
        public bool civilShoot;
        public int PlayerShoot_point;
        public float shootInterval;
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
            // civilShoot limits the civilian shot to one, even if the enemy stays at that waypoint
            // for many frames.
            if (MoveScript.currentPoint == CivilinShootPoint && AnimatorMoveScript.speed == 0 && !civilShoot)
            {
                civilShoot = true;
                transform.LookAt(Target.transform);
                animation.Play("Shot_Rifle");
                Target.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
                Femail_target.SendMessage("MoveResume", SendMessageOptions.DontRequireReceiver);
                BulletShoot();
            }
            else if (MoveScript.currentPoint == PlayerShoot_point)
            {
                // FireCall is set here or through Fire, and it is never cleared in this class.
                FireCall = true;
            }
            if (!FireCall && AnimatorMoveScript.speed > 0)
            {
                _animation.Play("Run_Rifle");
            }
            else if (FireCall)
            {
                transform.LookAt(PlayerTarget.transform);
                // In the fire cycle, the first frame shoots and stamps the time. Once
                // shootInterval real seconds pass, shoot is cleared so the next frame shoots
                // again; with 0.5, for example, it fires about twice per second. This branch does
                // not check Time.timeScale, so it fires while paused too.
                if (!shoot)
                {
                    shoot = true;
                    timeofshootStart = Time.realtimeSinceStartup;
                    animation.Play("Shot_Rifle");
                    BulletShoot();
                }
                else
                {
                    if (Time.realtimeSinceStartup - timeofshootStart > shootInterval)
                    {
                        shoot = false;
                    }
                }
            }
            // These writes come after the checks above, so this frame's speed checks saw the value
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
            // The civilian Target before FireCall, PlayerTarget from then on, is the reference for
            // both the projectile and the re-aim check.
            GameObject aim = FireCall ? PlayerTarget : Target;
            _projectile.playerTarget = aim;
            _projectile.damage = 0;
            _projectile.destructionTime = .5f;
            // For example, with the muzzle at y=2, re-aims only if the target is above y=3 or below
            // y=1.
            if (aim.transform.position.y > (clone.transform.position.y * 1.5f) || (aim.transform.position.y * 2f) < clone.transform.position.y)
            {
                clone.transform.LookAt(aim.transform);
            }

            // Launch speed is 200 units per second along the bullet's facing, applied after the
            // optional re-aim.
            clone.rigidbody.velocity = clone.transform.forward * 200f;
        }
        public void Fire()
        {
            FireCall = true;
        }
    }
}
