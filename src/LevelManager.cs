/*
 * Hooks one shared click handler, myclick, onto ten level buttons and onto five mission buttons
 * for each of levels one to four, all through NGUI's UIEventListener. The handler's body is empty,
 * so these clicks reach it without effect. The mission panels and lock objects are inspector
 * references that no method in this class reads.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {

	/// <summary>
	/// All ten level buttons are subscribed in Start. Only levels 1 to 4 also have a mission panel
	/// and five mission buttons.
	/// </summary>
	public GameObject Buttonlevel_1;
	public GameObject MissionPanel_L1;
	public GameObject Button_L1M1;
	public GameObject Button_L1M2;
	public GameObject Button_L1M3;
	public GameObject Button_L1M4;
	public GameObject Button_L1M5;
	public GameObject Buttonlevel_2;
	public GameObject MissionPanel_L2;
	public GameObject Button_L2M1;
	public GameObject Button_L2M2;
	public GameObject Button_L2M3;
	public GameObject Button_L2M4;
	public GameObject Button_L2M5;
	public GameObject Buttonlevel_3;
	public GameObject MissionPanel_L3;
	public GameObject Button_L3M1;
	public GameObject Button_L3M2;
	public GameObject Button_L3M3;
	public GameObject Button_L3M4;
	public GameObject Button_L3M5;
	public GameObject Buttonlevel_4;
	public GameObject MissionPanel_L4;
	public GameObject Button_L4M1;
	public GameObject Button_L4M2;
	public GameObject Button_L4M3;
	public GameObject Button_L4M4;
	public GameObject Button_L4M5;
	public GameObject Buttonlevel_5;
	public GameObject Buttonlevel_6;
	public GameObject Buttonlevel_7;
	public GameObject Buttonlevel_8;
	public GameObject Buttonlevel_9;
	public GameObject Buttonlevel_10;


	/// <summary>
	/// Lock objects start at level 2, so level 1 has none. Nothing in this class shows or hides
	/// them.
	/// </summary>
	public GameObject Locklevel_2;
	public GameObject Locklevel_3;
	public GameObject Locklevel_4;
	public GameObject Locklevel_5;
	public GameObject Locklevel_6;
	public GameObject Locklevel_7;
	public GameObject Locklevel_8;
	public GameObject Locklevel_9;
	public GameObject Locklevel_10;
	
	/// <summary>
	/// Every button shares one handler, so the order of subscription makes no difference. Each
	/// button field must be assigned in the inspector for its subscription to take place.
	/// </summary>
	void Start () {
		UIEventListener.Get(Buttonlevel_1).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_2).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_3).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_4).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_5).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_6).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_7).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_8).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_9).onClick+=myclick;
		UIEventListener.Get(Buttonlevel_10).onClick+=myclick;

		UIEventListener.Get(Button_L1M1).onClick+=myclick;
		UIEventListener.Get(Button_L1M2).onClick+=myclick;
		UIEventListener.Get(Button_L1M3).onClick+=myclick;
		UIEventListener.Get(Button_L1M4).onClick+=myclick;
		UIEventListener.Get(Button_L1M5).onClick+=myclick;
		UIEventListener.Get(Button_L2M1).onClick+=myclick;
		UIEventListener.Get(Button_L2M2).onClick+=myclick;
		UIEventListener.Get(Button_L2M3).onClick+=myclick;
		UIEventListener.Get(Button_L2M4).onClick+=myclick;
		UIEventListener.Get(Button_L2M5).onClick+=myclick;
		UIEventListener.Get(Button_L3M1).onClick+=myclick;
		UIEventListener.Get(Button_L3M2).onClick+=myclick;
		UIEventListener.Get(Button_L3M3).onClick+=myclick;
		UIEventListener.Get(Button_L3M4).onClick+=myclick;
		UIEventListener.Get(Button_L3M5).onClick+=myclick;
		UIEventListener.Get(Button_L3M1).onClick+=myclick;
		UIEventListener.Get(Button_L3M2).onClick+=myclick;
		UIEventListener.Get(Button_L3M3).onClick+=myclick;
		UIEventListener.Get(Button_L3M4).onClick+=myclick;
		UIEventListener.Get(Button_L3M5).onClick+=myclick;
		UIEventListener.Get(Button_L4M1).onClick+=myclick;
		UIEventListener.Get(Button_L4M2).onClick+=myclick;
		UIEventListener.Get(Button_L4M3).onClick+=myclick;
		UIEventListener.Get(Button_L4M4).onClick+=myclick;
		UIEventListener.Get(Button_L4M5).onClick+=myclick;

	
	}
	
/// <summary>
/// Receives the clicked GameObject, just as the other controllers' handlers do when they match by
/// name. The body is empty, so it currently does nothing.
/// </summary>
public void myclick(GameObject btn)
	{
	


	}



	/// <summary>
	/// An empty per-frame callback.
	/// </summary>
	void Update () {}
	
	
}
