/*
 * Holds the dead flag for this civilian, which civilianWalkL7 reads each frame. Die sets the flag
 * and plays the Death clip, clamped so the body stays in its final pose.
 */
using System;
using UnityEngine;

namespace SWS {
    public class CivilianHealthL7 : MonoBehaviour {

        public GameObject UIController;
        public splineMove _MoveScript;
        public Boolean dead;

        void Start () {
            _MoveScript = gameObject.GetComponent<splineMove>(); 
        }
	
        void Update () {
            if (dead == true) {

            }
        }

        public void Die () {
            dead = true;
            animation.Play ("Death");
            animation["Death"].wrapMode = WrapMode.ClampForever;
        }
    }
}
