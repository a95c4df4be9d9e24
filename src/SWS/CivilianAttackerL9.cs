using UnityEngine;
namespace SWS
{
    /// <summary>
    /// Moves an enemy along a spline and switches between firing and hiding by waypoint. Stopped at
    /// PlayerShoot_point it sets FireCall; moving through that point clears it; stopped at
    /// hidePoint it clears it and sits. While FireCall holds and the game is unpaused, it faces
    /// PlayerTarget and fires every shootInterval seconds of real time; otherwise, when moving, it
    /// plays the run animation.
    /// </summary>
    public class CivilianAttackerL9 : MonoBehaviour
    {
        public GameObject PlayerTarget;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public GameObject BulletPrfabe, BulletInstantePoint;
        private Animation _animation;
        public bool shoot;
        private float timeofshootStart;
        public bool FireCall;
        public int PlayerShoot_point, hidePoint;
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
            // Only these three situations change FireCall here. At other waypoints it keeps its
            // last value, and Fire can also set it from outside.
            if (MoveScript.currentPoint == PlayerShoot_point && AnimatorMoveScript.speed <= 0)
            {
                FireCall = true;
            }
            else if (MoveScript.currentPoint == PlayerShoot_point && AnimatorMoveScript.speed > 0)
            {
                FireCall = false;
            }
            else if (MoveScript.currentPoint == hidePoint && AnimatorMoveScript.speed <= 0)
            {
                FireCall = false;
                _animation.Play("Sit");
            }
            // This check runs after the waypoint checks, so a cleared FireCall switches to the run
            // animation in the same frame when speed is above zero.
            if (!FireCall && AnimatorMoveScript.speed > 0)
            {
                _animation.Play("Run_Rifle");
            }
            // While paused nothing here runs, but shoot and its timestamp keep their values. If
            // the interval has passed in real time, the next unpaused frame clears shoot and the
            // one after fires.
            if (FireCall && Time.timeScale > 0)
            {
                transform.LookAt(PlayerTarget.transform);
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
            // Paused frames force speed to 0 and running frames to 1.5; the checks above read
            // whatever value is present at the start of the next frame.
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
            _projectile.playerTarget = PlayerTarget;
            _projectile.damage = 0;
            _projectile.destructionTime = .5f;
            // Re-aims only on a large height gap: with the muzzle at y=4, a target above y=6 or
            // below y=2. The bullet then flies at 100 units per second.
            if (PlayerTarget.transform.position.y > (clone.transform.position.y * 1.5f) || (PlayerTarget.transform.position.y * 2f) < clone.transform.position.y)
            {
                clone.transform.LookAt(PlayerTarget.transform);
            }

            clone.rigidbody.velocity = clone.transform.forward * 100f;
        }
        public void Fire()
        {
            FireCall = true;
        }
    }
}
