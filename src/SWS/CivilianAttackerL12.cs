using UnityEngine;
namespace SWS
{
    /// <summary>
    /// Controls a rifle enemy that walks or idles according to its MoveAnimator speed until the
    /// gameplay UI's Fire flag is set. AttackInterval seconds after that, it pauses on its spline,
    /// faces the first "Civilian"-tagged object and sends "Die" to every civilian not already dead.
    /// Civilians are collected once in Start, so ones appearing later are not included.
    /// </summary>
    public class CivilianAttackerL12 : MonoBehaviour
    {

        public GameObject PlayerTarget;
        public Animation EnemyAnimation;
        public splineMove SplineMoveScript;
        public MoveAnimator MoveAnimatorScript;
        public DamageManager _DamageManager;
        public GameplayUIController _GameplayUI;
        public GameObject CivilianMan;
        public float AttackInterval;
        public bool Attack;
        public GameObject [] Civilian;
        // Use this for initialization
        void Start()
        {
            EnemyAnimation = gameObject.GetComponent<Animation>();
            SplineMoveScript = gameObject.GetComponent<splineMove>();
            MoveAnimatorScript = gameObject.GetComponent<MoveAnimator>();
            _DamageManager = gameObject.GetComponent<DamageManager>();
            _GameplayUI = GameObject.FindGameObjectWithTag("GameController").GetComponent<GameplayUIController>();
            CivilianMan = GameObject.FindGameObjectWithTag("Civilian");
            Civilian = GameObject.FindGameObjectsWithTag("Civilian");
        }

        // Update is called once per frame
        void Update()
        {
            // Both branches require Time.timeScale above zero, so while paused nothing changes the
            // animation or schedules an attack.
            if (!_GameplayUI.Fire && Time.timeScale > 0)
            {
                if (MoveAnimatorScript.speed > 0)
                {
                    EnemyAnimation.Play("Walk");
                }
                else if (MoveAnimatorScript.speed <= 0)
                {
                    EnemyAnimation.Play("Idle_Rifle");
                }
            }
            else if (_GameplayUI.Fire && Time.timeScale > 0)
            {
                // An Invoke is queued on every frame while Fire holds, so many calls pile up. The
                // Attack flag in AttackMethod lets only the first one act.
                Invoke("AttackMethod", AttackInterval);
            }
        }
        void AttackMethod()
        {
            if (!Attack)
            {
                Attack = true;
                gameObject.transform.LookAt(CivilianMan.transform);
                SplineMoveScript.Pause();
                EnemyAnimation.Play("Shot_Rifle");
                foreach (GameObject _Civilian in Civilian)
                {
                    // Each civilian must carry CivilianHealth, because its dead flag is read
                    // directly. An already-dead civilian switches this enemy to the idle animation
                    // instead.
                    if (!_Civilian.GetComponent<CivilianHealth>().dead)
                    {
                        _Civilian.SendMessage("Die", SendMessageOptions.DontRequireReceiver);
                    }
                    else
                    {
                        EnemyAnimation.Play("Idle_Rifle");
                    }
                }
            }
        }
    }
}
