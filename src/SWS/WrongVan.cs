/*
 * Destroys a van moved by minimalMove when WrongDead is called: movement pauses, a fire effect
 * spawns at _FirePosition, the van is removed after one second and Target is notified.
 */
using UnityEngine;

namespace SWS
{
    public class WrongVan : MonoBehaviour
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

        public void WrongDead()
        {
            _MoveScritp.Pause();
            Instantiate(FireParticle, _FirePosition.position, _FirePosition.rotation);
            Destroy(this.gameObject, 1);
            Debug.Log("Bullet On car hIT IS calling");
            // Clearing the tag during the one-second delay stops tag-based lookups from matching
            // the dying van.
            this.gameObject.tag = "Untagged";
            // With DontRequireReceiver, Target having no Target method raises no error.
            Target.SendMessage("Target", SendMessageOptions.DontRequireReceiver);

        }
    }
}
