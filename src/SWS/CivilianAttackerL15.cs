using UnityEngine;
using System.Collections;
namespace SWS
{
    /// <summary>
    /// Cycles an enemy between two fixed spots in a coroutine started from Start. It spends three
    /// seconds at EnemyMOvePos[0] with Move set, then three seconds at EnemyMOvePos[1] with
    /// FireCall set. Update mirrors these flags onto the door Animator's DoorOpen and DoorClose
    /// bools. While firing and unpaused, it faces PlayerTarget and fires repeatedly; while moving,
    /// it plays Check once.
    /// </summary>
    public class CivilianAttackerL15 : MonoBehaviour
    {

        public GameObject PlayerTarget;
        public GameplayUIController _GameplayUI;
        public GameObject BulletPrfabe, BulletInstantePoint;
        private Animation _animation;
        public bool shoot;
        public bool StartCO = true;
        private float timeofshootStart;
        public bool FireCall, Move; 
        public int PlayerShoot_point, hidePoint;
        public float shootInterval;
        public Transform [] EnemyMOvePos;
        public bool Shoot;
        public Transform TargetPoint;
        public GameObject HeliDoor;
        // Use this for initialization
        void Start()
        {
            _GameplayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
            _animation = gameObject.GetComponent<Animation>();
            // The gap between shots equals the length of the Shot_Rifle clip, so the enemy fires
            // again as each shot animation ends; that clip must exist on the Animation component.
            shootInterval = _animation["Shot_Rifle"].length;
            StartCoroutine(ShooterAI());
        }

        // Update is called once per frame
        void Update()
        {
            HeliDoor.GetComponent<Animator>().SetBool("DoorOpen", FireCall);
            HeliDoor.GetComponent<Animator>().SetBool("DoorClose", Move);
            if (FireCall && Time.timeScale > 0 && !Move)
            {
                transform.LookAt(PlayerTarget.transform);
                if (!shoot)
                {
                    // Each shot sends ApplyDamage 5 to the player, and when the interval expires
                    // ApplyDamage 0 is sent. With a 1-second clip, for example, the player
                    // receives 5, then 0 a second later, then 5 again on the next frame.
                    PlayerTarget.SendMessage("ApplyDamage", 5, SendMessageOptions.DontRequireReceiver);
                    shoot = true;
                    timeofshootStart = Time.realtimeSinceStartup;
                    animation.Play("Shot_Rifle");
                    BulletShoot();
                }
                else
                {
                    if (Time.realtimeSinceStartup - timeofshootStart > shootInterval)
                    {
                          PlayerTarget.SendMessage("ApplyDamage", 0, SendMessageOptions.DontRequireReceiver);
                        shoot = false;
                    }
                }
            }
            else if (!FireCall && Time.timeScale > 0 && Move)
            {
                _animation["Check"].wrapMode = WrapMode.Once;
                _animation.Play("Check");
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
            // Aims 1.1 units above the target's position, then launches at 245 units per second
            // without gravity; the projectile itself carries zero damage.
            clone.transform.LookAt(PlayerTarget.transform.position + new Vector3(0, 1.1f, 0));

            clone.GetComponent<Rigidbody>().velocity = clone.transform.forward * 245f;
        }
        public void Fire()
        {
            FireCall = true;
        }
        IEnumerator ShooterAI()
        {
            // StartCO is checked only at the top of each cycle, so clearing it ends the loop after
            // the current cycle completes.
            while (StartCO)
            {
                FireCall = false;
                Move = true;                
                transform.position = EnemyMOvePos[0].transform.position;
                yield return new WaitForSeconds(3f);
                FireCall = true;
                Move = false;
                transform.position = EnemyMOvePos[1].transform.position;
                yield return new WaitForSeconds(3f);
                FireCall = false;
                Move = true;
                transform.position = EnemyMOvePos[0].transform.position;
                // A zero wait yields until the next frame, after which the loop sets the same
                // start position again, so each cycle lasts about six seconds.
                yield return new WaitForSeconds(0f);
            }
        }
    }
}
