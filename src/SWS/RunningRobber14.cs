/*
 * Robber that runs along its spline to a pickup point. On reaching lastPoint it marks the
 * RobberCarAi14 on TargetHeli as reached and disables itself. Otherwise it picks Talk or Run_Rifle
 * the same way as RunningRobber1.
 */
using UnityEngine;

namespace SWS {
	public class RunningRobber14 : MonoBehaviour {

        public GameObject Target;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public int lastPoint ;
        public bool ReachedOnce;
        public GameObject TargetHeli;
        public RobberCarAi14 _HeliAIScript;
        Animation _animation;

	
        void Start () {
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController>();
            MoveScript = gameObject.GetComponent<splineMove> ();
            AnimatorMoveScript = gameObject.GetComponent<MoveAnimator> ();
            _animation = gameObject.GetComponent<Animation> ();
            // TargetHeli must be assigned in the inspector before Start, since its RobberCarAi14
            // is looked up here.
            _HeliAIScript = TargetHeli.GetComponent<RobberCarAi14> ();
        }
	
        void Update () {
            if (MoveScript.currentPoint == lastPoint && ReachedOnce == false) {
                // ReachedOnce makes the hand-off to the helicopter script happen a single time,
                // even though Update checks the waypoint every frame.
                ReachedOnce = true;
                _HeliAIScript.isreached = true;
                SetACtive ();
            }

            if (_GameplayUI.Fire == false && AnimatorMoveScript.speed <= 0 && Time.timeScale > 0) {
                _animation.Play ("Talk");
            } else if (_GameplayUI.Fire == true || AnimatorMoveScript.speed > 0) {
                if (Time.timeScale > 0) {
                    _animation.Play ("Run_Rifle");
                }
            }

        }
        public void SetACtive () {
            gameObject.SetActive (false);
            gameObject.tag = "Untagged";
        }

	}
}
