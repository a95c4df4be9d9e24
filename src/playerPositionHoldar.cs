/*
 * Places the player and shows one level's content according to the LevelNumber preference, which
 * the level-select screen writes. For level N it copies the world position and rotation of
 * PlayerPositions[N-1] onto Player, switches on LevelScontent[N-1] and switches off entries 0 to
 * N-2, leaving later entries untouched. Start does this for levels 1 to 10. Update re-reads the
 * preference every frame and repeats the placement for levels 1 to 15 whenever Next_Level is true,
 * then clears the flag. Both arrays need at least N entries for the chosen level.
 */
using UnityEngine;

public class playerPositionHoldar : MonoBehaviour {

    /// <summary>
    /// Mirrors LevelNumber and is refreshed from PlayerPrefs in Start and on every Update, so a
    /// value set directly is replaced on the next frame.
    /// </summary>
    public int PlayerPosIndex;
  public  GameObject Player;
    /// <summary>
    /// Indexed by level minus one; each transform supplies both a world position and a rotation.
    /// </summary>
    public Transform[] PlayerPositions;
    /// <summary>
    /// Also indexed by level minus one; the chosen level's entry is switched on and earlier entries
    /// are switched off.
    /// </summary>
    public GameObject[] LevelScontent;
    /// <summary>
    /// Gate for Update: while true, the next frame with a LevelNumber from 1 to 15 applies that
    /// level and sets the flag false; because the field is public, setting it true again makes the
    /// next Update re-apply the current level.
    /// </summary>
    public  bool Next_Level = true;


    /// <summary>
    /// Handles only LevelNumber 1 to 10, leaving 11 to 15 to the first Update; since Next_Level
    /// starts true, that first Update also applies levels 1 to 10 a second time.
    /// </summary>
    void Start () {

     // GetInt yields 0 for a missing key, which matches no branch, so nothing moves.
     PlayerPosIndex =  PlayerPrefs.GetInt("LevelNumber");
   
        if (PlayerPosIndex == 1)
        {

            // Copies the marker's world position and Euler rotation; level 1 has no earlier
            // content to hide.
            Player.transform.position = PlayerPositions[0].position;
            Player.transform.eulerAngles = PlayerPositions[0].eulerAngles;
            LevelScontent[0].SetActive(true);
        }

        else if (PlayerPosIndex == 2)
        {

            // Level 2 uses marker index 1, hides content 0 and shows content 1.
            Player.transform.position = PlayerPositions[1].position;
            Player.transform.eulerAngles = PlayerPositions[1].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(true);
        }


        else if (PlayerPosIndex == 3)
        {

            // Level 3 example: marker 2, content 0 and 1 off, content 2 on.
            Player.transform.position = PlayerPositions[2].position;
            Player.transform.eulerAngles = PlayerPositions[2].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(true);
        }

        else if (PlayerPosIndex == 4)
        {

            // Level 4 needs at least four entries in both arrays.
            Player.transform.position = PlayerPositions[3].position;
            Player.transform.eulerAngles = PlayerPositions[3].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(true);
        }

        else if (PlayerPosIndex == 5)
        {
            // Level 5 uses marker 4 and hides content 0 to 3.
            Player.transform.position = PlayerPositions[4].position;
            Player.transform.eulerAngles = PlayerPositions[4].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(true);
        }

        else if (PlayerPosIndex == 6)
        {
            // Level 6 uses marker 5; content 6 onward is not touched.
            Player.transform.position = PlayerPositions[5].position;
            Player.transform.eulerAngles = PlayerPositions[5].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(true);
        }

        else if (PlayerPosIndex == 7)
        {
            // Level 7 uses marker 6 and hides six earlier content objects.
            Player.transform.position = PlayerPositions[6].position;
            Player.transform.eulerAngles = PlayerPositions[6].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(true);
        }

        else if (PlayerPosIndex == 8)
        {
            // Level 8 uses marker 7 and shows content 7.
            Player.transform.position = PlayerPositions[7].position;
            Player.transform.eulerAngles = PlayerPositions[7].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(true);
        }

        else if (PlayerPosIndex == 9)
        {
            // Level 9 uses marker 8 and hides content 0 to 7.
            Player.transform.position = PlayerPositions[8].position;
            Player.transform.eulerAngles = PlayerPositions[8].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(true);
        }


        else if (PlayerPosIndex == 10)
        {
            // Level 10 is the last case in Start: marker 9, content 0 to 8 off and content 9 on,
            // so both arrays need ten entries here.
            Player.transform.position = PlayerPositions[9].position;
            Player.transform.eulerAngles = PlayerPositions[9].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(true);
        }


    }
	
	/// <summary>
	/// Polls LevelNumber every frame so that a new value can be applied while this scene runs, but
	/// only while Next_Level is true; with the flag false every branch fails and Update does
	/// nothing.
	/// </summary>
	void Update () {

        // Read on every frame, even when Next_Level is false.
        PlayerPosIndex = PlayerPrefs.GetInt("LevelNumber");

        // Each branch clears the flag first, so the placement runs once each time Next_Level is
        // set.
        if (PlayerPosIndex == 1 && Next_Level)
        {
            Next_Level = false;
            Player.transform.position = PlayerPositions[0].position;
            Player.transform.eulerAngles = PlayerPositions[0].eulerAngles;
            LevelScontent[0].SetActive(true);
        }

       else if (PlayerPosIndex == 2 && Next_Level)
        {
            // Same placement as Start for level 2: marker 1, content 0 off and content 1 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[1].position;
            Player.transform.eulerAngles = PlayerPositions[1].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(true);
        }


        else if (PlayerPosIndex == 3 && Next_Level)
        {
            // Level 3: marker 2, content 2 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[2].position;
            Player.transform.eulerAngles = PlayerPositions[2].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(true);
        }

        else if (PlayerPosIndex == 4 && Next_Level)
        {
            // Level 4: marker 3, content 0 to 2 off.
            Next_Level = false;
            Player.transform.position = PlayerPositions[3].position;
            Player.transform.eulerAngles = PlayerPositions[3].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(true);
        }

        else if (PlayerPosIndex == 5 && Next_Level)
        {
            // Level 5: marker 4, content 4 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[4].position;
            Player.transform.eulerAngles = PlayerPositions[4].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(true);
        }

        else if (PlayerPosIndex == 6 && Next_Level)
        {
            // Level 6: marker 5, content 0 to 4 off.
            Next_Level = false;
            Player.transform.position = PlayerPositions[5].position;
            Player.transform.eulerAngles = PlayerPositions[5].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(true);
        }

        else if (PlayerPosIndex == 7 && Next_Level)
        {
            // Level 7: marker 6, content 6 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[6].position;
            Player.transform.eulerAngles = PlayerPositions[6].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(true);
        }

        else if (PlayerPosIndex == 8 && Next_Level)
        {
            // Level 8: marker 7, content 0 to 6 off.
            Next_Level = false;
            Player.transform.position = PlayerPositions[7].position;
            Player.transform.eulerAngles = PlayerPositions[7].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(true);
        }

        else if (PlayerPosIndex == 9 && Next_Level)
        {
            // Level 9: marker 8, content 8 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[8].position;
            Player.transform.eulerAngles = PlayerPositions[8].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(true);
        }


        else if (PlayerPosIndex == 10 && Next_Level)
        {
            // Level 10: marker 9, content 0 to 8 off, content 9 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[9].position;
            Player.transform.eulerAngles = PlayerPositions[9].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(true);
        }


        else if (PlayerPosIndex == 11 && Next_Level)
        {
            // Levels 11 to 15 are handled only here, not in Start, so they are applied on the
            // first frame rather than at start-up; level 11 needs eleven entries in each array.
            Next_Level = false;
            Player.transform.position = PlayerPositions[10].position;
            Player.transform.eulerAngles = PlayerPositions[10].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(false);
            LevelScontent[10].SetActive(true);
        }

        else if (PlayerPosIndex == 12 && Next_Level)
        {
            // Level 12: marker 11, content 0 to 10 off, content 11 on.
            Next_Level = false;
            Player.transform.position = PlayerPositions[11].position;
            Player.transform.eulerAngles = PlayerPositions[11].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(false);
            LevelScontent[10].SetActive(false);
            LevelScontent[11].SetActive(true);
        }

        else if (PlayerPosIndex == 13 && Next_Level)
        {
            // Level 13: marker 12, content 12 on, twelve earlier entries off.
            Next_Level = false;
            Player.transform.position = PlayerPositions[12].position;
            Player.transform.eulerAngles = PlayerPositions[12].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(false);
            LevelScontent[10].SetActive(false);
            LevelScontent[11].SetActive(false);
            LevelScontent[12].SetActive(true);
        }

        else if (PlayerPosIndex == 14 && Next_Level)
        {
            // Level 14: marker 13; both arrays need fourteen entries.
            Next_Level = false;
            Player.transform.position = PlayerPositions[13].position;
            Player.transform.eulerAngles = PlayerPositions[13].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(false);
            LevelScontent[10].SetActive(false);
            LevelScontent[11].SetActive(false);
            LevelScontent[12].SetActive(false);
            LevelScontent[13].SetActive(true);
        }

        else if (PlayerPosIndex == 15 && Next_Level)
        {
            // Level 15 is the highest value handled; any other value, including 0 or anything
            // above 15, leaves Next_Level true, so the check repeats on every frame.
            Next_Level = false;
            Player.transform.position = PlayerPositions[14].position;
            Player.transform.eulerAngles = PlayerPositions[14].eulerAngles;
            LevelScontent[0].SetActive(false);
            LevelScontent[1].SetActive(false);
            LevelScontent[2].SetActive(false);
            LevelScontent[3].SetActive(false);
            LevelScontent[4].SetActive(false);
            LevelScontent[5].SetActive(false);
            LevelScontent[6].SetActive(false);
            LevelScontent[7].SetActive(false);
            LevelScontent[8].SetActive(false);
            LevelScontent[9].SetActive(false);
            LevelScontent[10].SetActive(false);
            LevelScontent[11].SetActive(false);
            LevelScontent[12].SetActive(false);
            LevelScontent[13].SetActive(false);
            LevelScontent[14].SetActive(true);
        }


    }
    
}
