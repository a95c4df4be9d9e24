/*
 * Drives a rooftop shooter that idles or walks along its spline until the gameplay controller's
 * Fire flag is set, then stops, faces Player and fires. Start caches the controller and sibling
 * components that Update reads each frame. Update picks the animation from MoveAnimator speed and
 * uses the shoot flag plus a real-time stamp to space shots just over two seconds apart.
 * BulletShoot spawns a zero-damage projectile that flies straight at speed 100 and lasts half a
 * second.
 */
using UnityEngine;



namespace SWS
{
    public class SniperRoofAi : MonoBehaviour
    {
        public GameObject Player;
        public splineMove myref;
        public MoveAnimator _MoveScript;
        public GameplayUIController _GameplayUI;
        public bool isDead;
        public GameObject BulletPrfabe;
        public GameObject BulletInstantePoint;
        Animation _animation;
        public bool shoot;
        float timeofshootStart;
        // Use this for initialization
        void Start()
        {
            _GameplayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
            myref = this.gameObject.GetComponent<splineMove>();
            _MoveScript = this.gameObject.GetComponent<MoveAnimator>();
            _animation = this.gameObject.GetComponent<Animation>();
        }

        // Update is called once per frame
        void Update()
        {
            // With Fire off, speed alone picks Idle or Walk, and the return skips the firing code.
            if (!_GameplayUI.Fire && _MoveScript.speed <= 0)
            {

                _animation.Play("Idle");
                return;
            }

            if (!_GameplayUI.Fire && _MoveScript.speed > 0)
            {
                _animation.Play("Walk_Rifle");
                return;
            }

            if (_GameplayUI.Fire)
            {
                // Stop is called on every Fire frame, so movement stays halted while firing.
                myref.Stop();
                transform.LookAt(Player.transform);
                if (!shoot)
                {
                    // Real time ignores Time.timeScale, so the gap between shots holds even when
                    // the game is slowed.
                    timeofshootStart = Time.realtimeSinceStartup;
                    shoot = true;

                    _animation.Play("Shot_Rifle");
                    BulletShoot();
                }
                else if (Time.realtimeSinceStartup - timeofshootStart > 2)
                {
                    // Clearing shoot lets the next frame fire again.
                    shoot = false;
                }
            }
        }

        public void BulletShoot()
        {

            GameObject clone = Instantiate(BulletPrfabe, BulletInstantePoint.transform.position, BulletInstantePoint.transform.rotation) as GameObject;
            if (!clone.GetComponent<Projectile>())
            {
                clone.AddComponent("Projectile");
            }

            if (!clone.rigidbody)
            {
                clone.AddComponent("Rigidbody");
            }
            // With gravity off, the bullet moves in a straight line.
            clone.rigidbody.useGravity = false;
            // set up the projectile
            Projectile proj = clone.GetComponent<Projectile>();
            proj.playerTarget = Player;
            proj.damage = 0;
            proj.destructionTime = 0.5f;
            // Aims at Player only when heights differ a lot; e.g. with the spawn at y 10, Player
            // above 15 or below 5 gets aimed at, otherwise the spawn point's rotation is kept.
            if ((Player.transform.position.y > (clone.transform.position.y * 1.5f)
                || (Player.transform.position.y * 2) < clone.transform.position.y))
            {
                clone.transform.LookAt(Player.transform);
            }

            // finally shoot
            clone.rigidbody.velocity = clone.transform.forward * 100;
        }
    }
}
