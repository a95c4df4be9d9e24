/*
 * Destroys a car moved by minimalMove when Dead is called: movement pauses, a fire effect spawns
 * and the object is removed after three seconds.
 */
using UnityEngine;

namespace SWS
{
    public class l4CARAi : MonoBehaviour
    {

        public minimalMove _MoveScritp;
        public GameObject FireParticle;
        public Transform _FirePosition;
        public GameObject Target;
        // Use this for initialization
        void Start()
        {
            _MoveScritp = this.gameObject.GetComponent<minimalMove>();
        }

        // Update is called once per frame
        void Update()
        {

        }

        public void Dead()
        {

            _MoveScritp.Pause();
            Instantiate(FireParticle, _FirePosition.position, _FirePosition.rotation);
            Destroy(this.gameObject, 3);
            // This must run before the tag is cleared below; only cars tagged CivilianCar notify
            // Target.
            if (this.gameObject.tag == "CivilianCar")
            {
                Debug.Log("CivilianCar is Hitted");
                Target.SendMessage("Target", SendMessageOptions.DontRequireReceiver);
            }
            // Untagging during the three-second delay keeps tag lookups from matching the wreck.
            this.gameObject.tag = "Untagged";


        }
    }
}
