/*
 * Walks a rifle carrier along its spline and decides the level by where it is. LevelFail is sent
 * while enemies remain and the mover is at LastPoint, and LevelUP while none remain and it is
 * elsewhere. Once Fire is set it switches to running and stays in run mode.
 */
using System;
using UnityEngine;

namespace SWS {
	public class RunnerAttacker13 : MonoBehaviour {

        public GameObject Target;
        public splineMove MoveScript;
        public MoveAnimator AnimatorMoveScript;
        public GameplayUIController _GameplayUI;
        public Boolean run;
        public float timetorun = 18f;
        public int LastPoint;

        private bool reached;
        public int Enemies;
        Animation _animation;
	
        void Start () {
            timetorun = 5f;
            _GameplayUI = GameObject.FindGameObjectWithTag ("GameController").GetComponent<GameplayUIController>();
            MoveScript = gameObject.GetComponent<splineMove> ();
            AnimatorMoveScript = gameObject.GetComponent<MoveAnimator> ();
            _animation = gameObject.GetComponent<Animation> ();
        }
	
        void Update () {
            Debug.Log ("Current Point=="+MoveScript.currentPoint);
            Enemies = GameObject.FindGameObjectsWithTag ("Enemy").Length;
            // The outcome depends on LastPoint equalling the waypoint index that splineMove
            // reports, so LastPoint must match an index on the assigned path for LevelFail to
            // occur.
            if (Enemies > 0 && MoveScript.currentPoint == LastPoint) {
                _GameplayUI.SendMessage ("LevelFail", SendMessageOptions.DontRequireReceiver);
            } else if (Enemies <= 0 && MoveScript.currentPoint != LastPoint) {
                _GameplayUI.SendMessage ("LevelUP", SendMessageOptions.DontRequireReceiver);
            }
			
            if (_GameplayUI.Fire == false && run == false) {
                _animation.Play ("Walk_Rifle");
            } else if (_GameplayUI.Fire == true && Time.timeScale > 0) {
                _animation.Play ("Run_Rifle");
                run = true;
                MoveScript.Resume ();
            }
        }
    }
}
