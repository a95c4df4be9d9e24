/*
 * Drives a level-select screen. At start it wires every level, navigation and page button to one
 * click handler, then reveals the levels unlocked in saved progress. A level click stores the
 * chosen level under the LevelNumber preference (and, for levels 1 to 3, a Targetpoints value),
 * swaps the selection panel for a loading panel, starts an asynchronous load of build index 1 and
 * asks the ad script to show an ad. The other buttons switch to the main menu or between the two
 * pages of level buttons. Unlock state comes from the LeveltoUnlock preference, which showlock
 * reads.
 */
using UnityEngine;

public class levelSlectUI : MonoBehaviour
{
    /// <summary>
    /// Fifteen level buttons; MyClick tells them apart only by GameObject name, so their names must
    /// differ from one another and from the navigation buttons.
    /// </summary>
    public GameObject L1Button;
    public GameObject L2Button;
    public GameObject L3Button;
    public GameObject L4Button;
    public GameObject L5Button;
    public GameObject L6Button;
    public GameObject L7Button;
    public GameObject L8Button;
    public GameObject L9Button;
    public GameObject L10Button;
    public GameObject L11Button;
    public GameObject L12Button;
    public GameObject L13Button;
    public GameObject L14Button;
    public GameObject L15Button;
    public GameObject CommingSoon;
    public GameObject BackHomeButton;
     
    /// <summary>
    /// Lock overlays for levels 2 to 15; there is no lock for level 1, and showlock only ever hides
    /// these, never shows them.
    /// </summary>
    public GameObject Lock2;
    public GameObject Lock3;

    public GameObject Lock4;
    public GameObject Lock5;
    public GameObject Lock6;
    public GameObject Lock7;

    public GameObject Lock8;
    public GameObject Lock9;
    public GameObject Lock10;
    public GameObject Lock11;

    public GameObject Lock12;
    public GameObject Lock13;
    public GameObject Lock14;
    public GameObject Lock15;
    /// <summary>
    /// Loadlevel swaps LevelSelecPanel for Loading_panel, and the back button swaps LevelSelecPanel
    /// for MainManuePanel.
    /// </summary>
    public GameObject LevelSelecPanel;
    public GameObject MainManuePanel;
    public GameObject Loading_panel;
    public static int enemynumbers;
    /// <summary>
    /// The two pages of level buttons; the next and previous buttons leave exactly one of them
    /// visible.
    /// </summary>
    public GameObject LevelPanel_1;
    public GameObject LevelPanel_2;
    /// <summary>
    /// Holds the handle of the background load started in Loadlevel.
    /// </summary>
    AsyncOperation AsyOp;
    public bool loading;


    /// <summary>
    /// Page-turn buttons, routed through MyClick like the level buttons.
    /// </summary>
    public GameObject NextLevelPanbel_1;
    public GameObject PrevoiusePanel_0;

    /// <summary>
    /// Every button shares MyClick, which receives the clicked object and branches on its name;
    /// showlock then applies saved unlock progress once, so progress saved later shows only if
    /// showlock is called again.
    /// </summary>
    void Start()
    {
        // UIEventListener.Get returns the listener on the object, adding one if absent, and +=
        // appends MyClick, so any handler already registered on these buttons still runs too.
        UIEventListener.Get(L1Button).onClick   += MyClick;
        UIEventListener.Get(L2Button).onClick   += MyClick;
        UIEventListener.Get(L3Button).onClick   += MyClick;
        UIEventListener.Get(L4Button).onClick   += MyClick;
        UIEventListener.Get(L5Button).onClick   += MyClick;
        UIEventListener.Get(L6Button).onClick   += MyClick;
        UIEventListener.Get(L7Button).onClick   += MyClick;
        UIEventListener.Get(L8Button).onClick   += MyClick;
        UIEventListener.Get(L9Button).onClick   += MyClick;
        UIEventListener.Get(L10Button).onClick  += MyClick;
        UIEventListener.Get(BackHomeButton).onClick += MyClick;
        UIEventListener.Get(L11Button).onClick += MyClick;
        UIEventListener.Get(L12Button).onClick += MyClick;
        UIEventListener.Get(L13Button).onClick += MyClick;
        UIEventListener.Get(L14Button).onClick += MyClick;
        UIEventListener.Get(L15Button).onClick += MyClick;
        UIEventListener.Get(NextLevelPanbel_1).onClick += MyClick;
        UIEventListener.Get(PrevoiusePanel_0).onClick += MyClick;
        // Runs after all subscriptions, reading LeveltoUnlock to decide which buttons become
        // reachable.
        showlock();
    }
       
  /// <summary>
  /// Hides the selection panel behind the loading panel, starts loading build index 1 in the
  /// background and triggers an ad through the static AdsScriptIns instance; callers write
  /// LevelNumber in the same click, before or right after calling it.
  /// </summary>
  public  void Loadlevel()
    {

               Loading_panel.SetActive(true);
               LevelSelecPanel.SetActive(false);
                // The returned operation is kept in AsyOp, but the scene switch is left to Unity,
                // which activates the new scene once loading completes on a later frame.
                AsyOp = Application.LoadLevelAsync(1);
               
        AdsScript.AdsScriptIns._ADUnityShow();
    }

    /// <summary>
    /// Compares the clicked object's name with each button's name in a fixed order and acts on the
    /// first match; a click whose name matches none of them does nothing.
    /// </summary>
    public void MyClick(GameObject btn)
    {
        // Level N stores LevelNumber N, which playerPositionHoldar reads to place the player; for
        // example, L1 writes 1 and also writes Targetpoints 1.
        if(btn.gameObject.name == L1Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber",1);
            Loadlevel();
            // Written after Loadlevel but still inside this handler, so it is stored before the
            // asynchronous load can finish.
            PlayerPrefs.SetInt("Targetpoints", 1);
        }
        else if (btn.gameObject.name == L2Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 2);
            Loadlevel();
            PlayerPrefs.SetInt("Targetpoints", 2);
        }
        else if (btn.gameObject.name == L3Button.name)
        {
            // Level 3 writes both keys before loading; either order gives the same stored values
            // here, because the load completes on a later frame.
            PlayerPrefs.SetInt("LevelNumber", 3);
            PlayerPrefs.SetInt("Targetpoints", 3);
            Loadlevel();
        }
        else if (btn.gameObject.name == L4Button.name)
        {
            // From level 4 on only LevelNumber is written, so Targetpoints keeps whatever value
            // was last stored.
            PlayerPrefs.SetInt("LevelNumber", 4);
            Loadlevel();
        }
        else if (btn.gameObject.name == L5Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 5);
            Loadlevel();
        }
        else if (btn.gameObject.name == L6Button.name)
        {
            // Level 6 stores 6, which playerPositionHoldar maps to marker and content index 5.
            PlayerPrefs.SetInt("LevelNumber", 6);
            Loadlevel();
        }
        else if (btn.gameObject.name == L7Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 7);
            Loadlevel();
        }
        else if (btn.gameObject.name == L8Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 8);
            Loadlevel();
        }
        else if (btn.gameObject.name == L9Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 9);
            Loadlevel();
        }
        else if (btn.gameObject.name == L10Button.name)
        {
            // L10 writes 10; playerPositionHoldar handles values up to 10 in its Start and up to
            // 15 in its Update.
            PlayerPrefs.SetInt("LevelNumber", 10);
            Loadlevel();
        }
        else if (btn.gameObject.name == L11Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 11);
            Loadlevel();
        }
        else if (btn.gameObject.name == L12Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 12);
            Loadlevel();
        }
        else if (btn.gameObject.name == L13Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 13);
            Loadlevel();
        }
        else if (btn.gameObject.name == L14Button.name)
        {
            PlayerPrefs.SetInt("LevelNumber", 14);
            Loadlevel();
        }
        else if (btn.gameObject.name == L15Button.name)
        {
            // Level 15 is the highest value written here, matching the last case
            // playerPositionHoldar handles.
            PlayerPrefs.SetInt("LevelNumber", 15);
            Loadlevel();
        }
        else if(btn.gameObject.name == BackHomeButton.name)
        {

            // Back returns to the main menu without changing any saved preference.
            LevelSelecPanel.SetActive(false);
            MainManuePanel.SetActive(true);
        }

        else if (btn.gameObject.name == NextLevelPanbel_1.name)
        {
            // Shows the second page of level buttons; PrevoiusePanel_0 reverses this.
            LevelPanel_1.SetActive(false);
            LevelPanel_2.SetActive(true);


        }

        else if (btn.gameObject.name == PrevoiusePanel_0.name)
        {
            // Restores the first page so that only one page is visible at a time.
            LevelPanel_1.SetActive(true);
            LevelPanel_2.SetActive(false);
        }

    }
     
    /// <summary>
    /// Empty; this screen reacts only to clicks.
    /// </summary>
    void Update()
    {

    }

 /// <summary>
 /// Overwritten at the start of every showlock call, so its initial 1 matters only before showlock
 /// first runs.
 /// </summary>
 int   levelID = 1;

   /// <summary>
   /// Turns on the buttons for every level up to the saved LeveltoUnlock value and hides their
   /// locks; it only activates buttons and deactivates locks, so anything beyond that level keeps
   /// the state set in the scene.
   /// </summary>
   public  void showlock()
    {
        
        // PlayerPrefs.GetInt returns 0 when the key is missing, and 0 lands in the default case,
        // which changes nothing.
        levelID = PlayerPrefs.GetInt("LeveltoUnlock");
        // Logs the raw stored value, before it is clamped.
        Debug.Log(PlayerPrefs.GetInt("LeveltoUnlock"));
        
        // Clamps to 15, the number of level buttons; for example, a stored 20 becomes 15 and
        // unlocks every level.
        if( levelID > 15)
        {
            levelID = 15;

        }
    

        // Each case N activates L1Button through LN and hides Lock2 through LockN; for example, 4
        // shows levels 1 to 4, hides Lock2 to Lock4 and leaves Lock5 to Lock15 as they are.
        switch (levelID)
        {
            // Level 1 has no lock, so only its button is turned on.
            case 1:
                L1Button.SetActive(true);
                break;
            // 2 is the lowest value that hides a lock.
            case 2:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                Lock2.SetActive(false);
                break;
            case 3:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                break;
            case 4:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                break;
            case 5:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                break;
            // Case 6: buttons 1 to 6 on and locks 2 to 6 off; buttons 7 onward keep their scene
            // state.
            case 6:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                break;
            case 7:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                break;
            case 8:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                break;
            case 9:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                break;
            // Case 10 turns on ten buttons and hides nine locks, Lock2 through Lock10.
            case 10:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                break;
            case 11:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                L11Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                Lock11.SetActive(false);
                break;
            // Case 12 follows the same pattern: buttons 1 to 12 on and locks 2 to 12 off.
            case 12:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                L11Button.SetActive(true);
                L12Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                Lock11.SetActive(false);
                Lock12.SetActive(false);
                break;
            case 13:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                L11Button.SetActive(true);
                L12Button.SetActive(true);
                L13Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                Lock11.SetActive(false);
                Lock12.SetActive(false);
                Lock13.SetActive(false);
                break;
            case 14:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                L11Button.SetActive(true);
                L12Button.SetActive(true);
                L13Button.SetActive(true);
                L14Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                Lock11.SetActive(false);
                Lock12.SetActive(false);
                Lock13.SetActive(false);
                Lock14.SetActive(false);
                break;
            // The clamped maximum: all fifteen buttons on and all fourteen locks hidden.
            case 15:
                L1Button.SetActive(true);
                L2Button.SetActive(true);
                L3Button.SetActive(true);
                L4Button.SetActive(true);
                L5Button.SetActive(true);
                L6Button.SetActive(true);
                L7Button.SetActive(true);
                L8Button.SetActive(true);
                L9Button.SetActive(true);
                L10Button.SetActive(true);
                L11Button.SetActive(true);
                L12Button.SetActive(true);
                L13Button.SetActive(true);
                L14Button.SetActive(true);
                L15Button.SetActive(true);
                Lock2.SetActive(false);
                Lock3.SetActive(false);
                Lock4.SetActive(false);
                Lock5.SetActive(false);
                Lock6.SetActive(false);
                Lock7.SetActive(false);
                Lock8.SetActive(false);
                Lock9.SetActive(false);
                Lock10.SetActive(false);
                Lock11.SetActive(false);
                Lock12.SetActive(false);
                Lock13.SetActive(false);
                Lock14.SetActive(false);
                Lock15.SetActive(false);
                break;

            // Reached for 0 or negative values, such as a missing key; no button or lock changes.
            default:
                break;

        }
    }


}
