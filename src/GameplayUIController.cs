/*
 * Drives the in-level HUD and menus, with Time.timeScale as the pause flag: 0 means a panel is up
 * and gameplay input is ignored, 1 means play. Start reads the level number from PlayerPrefs,
 * stops time, shows the mission briefing and wires every NGUI button to MyClick or MyPress, which
 * pick the action by matching object names. Update applies the music preference, the Escape exit
 * window and the zoom slider to every Gun. The public LevelFail and LevelUP schedule end panels,
 * whose buttons reload scene 1 or return to scene 0 and update the level progress prefs.
 */
using UnityEngine;

public class GameplayUIController : MonoBehaviour
{
	/// <summary>
	/// Taken from this object's AudioSource in Start. Update plays or stops it each frame.
	/// </summary>
	private AudioSource LevelMusic;
	public GameObject ShootButton;
	public GameObject ZoomButton;
	public GameObject PauseButton;
	public GameObject GameManager;
	private playerPositionHoldar _GameManagerScript;
	/// <summary>
	/// Its value is multiplied by ten in Update to pick the zoom index for every gun.
	/// </summary>
	public   UISlider ScrollValue;
	public GameObject ZoomSlider;
	private GunHanddle gunHanddle;
	private FPSController FPSmotor;
	public GameObject PlayerObj;
	/// <summary>
	/// Every gun gets the same zoom index each frame.
	/// </summary>
	public Gun[] Guns;
	/// <summary>
	/// Set to true on each shot and never reset in this class.
	/// </summary>
	public bool Fire;
	public UILabel _levelfailAlert;
	public GameObject MissionPanel;
	public UILabel MissionLabel;
	public GameObject OkButton;
	public GameObject PausePanel;
	public GameObject Home_pause;
	public GameObject Resume_pause;
	public GameObject replay_pause;
	public GameObject levelUpPanel;
	public GameObject Home_LevelUP;
	public GameObject Next_LevelUP;
	public GameObject Replay_LevelUP;
	public GameObject levelFailPanel;
	public GameObject Home_LevelFail;
	public GameObject Retry_LevelFail;
	private AsyncOperation  AsyOp;
	public GameObject LoadingPanel;
	public GameObject As_ActionCamera;
	/// <summary>
	/// Mirrors the "LevelNumber" pref. It is re-read each frame, but a change to the pref made
	/// inside MyClick is not visible here until the next Update.
	/// </summary>
	public int LevelNumber;
	public GameObject ExitWindow;
	public GameObject GameplayPanel;
	
	
	void  Start()
	{
			
		// GameManager must carry a playerPositionHoldar component. Only the Next button uses it.
		_GameManagerScript=GameManager.GetComponent<playerPositionHoldar>();
	
		LevelMusic = gameObject.GetComponent<AudioSource>();
		
			// Read before MissionsCallMethod so that the briefing text matches the level.
			LevelNumber = PlayerPrefs.GetInt("LevelNumber");
			
	  	// Time stays stopped until the mission panel's OK button sets it back to 1. Until then the
	  	// timeScale==1 checks in MyClick and MyPress block shooting, zooming and pausing.
	  	Time.timeScale = 0f;
	     MissionsCallMethod();
		
		// Shoot uses onPress so that MyPress learns about both press-down and release. The other
		// buttons only need onClick.
		UIEventListener.Get(ShootButton).onPress+=MyPress;
		UIEventListener.Get(ZoomButton).onClick+=MyClick;
		UIEventListener.Get(PauseButton).onClick+=MyClick;
		FPSmotor = PlayerObj.GetComponent<FPSController>();
		gunHanddle = PlayerObj.GetComponent<GunHanddle>();
		
		
		// Starting the slider at zero gives zoom index 0.
		ScrollValue.value=0;
				UIEventListener.Get(Resume_pause).onClick+=MyClick;
		UIEventListener.Get(replay_pause).onClick+=MyClick;
		UIEventListener.Get(Home_pause).onClick+=MyClick;
		UIEventListener.Get(Retry_LevelFail).onClick+=MyClick;
		UIEventListener.Get(Home_LevelFail).onClick+=MyClick;
		UIEventListener.Get(Next_LevelUP).onClick+=MyClick;
			
		UIEventListener.Get(Replay_LevelUP).onClick+=MyClick;
		UIEventListener.Get(Home_LevelUP).onClick+=MyClick;
		UIEventListener.Get(OkButton).onClick+=MyClick;
		
		
			// The first gameplay start sets the DontRepeate flag and LeveltoUnlock to 1, so this
			// runs only once.
			if(PlayerPrefs.GetInt("DontRepeate")==0)
			{
			
				PlayerPrefs.SetInt("DontRepeate",1);
				
			    PlayerPrefs.SetInt("LeveltoUnlock",1);
			}
	
	}
	
	
	/// <summary>
	/// Shows the loading panel and starts an async load of build index 1, the same index the Next
	/// button loads. The mission that plays after the reload comes from the "LevelNumber" pref read
	/// in Start.
	/// </summary>
	public void Loadlevel()
	{
		LoadingPanel.SetActive(true);
	    AsyOp=Application.LoadLevelAsync(1);
    	}
	
	
	void Update()
	{
		
		
		// Escape only acts while time runs, so pressing it while any panel has stopped time does
		// nothing.
		if(Input.GetKeyDown(KeyCode.Escape)&&Time.timeScale!=0f)
		{
		 Time.timeScale=0f;
		AdsScript.AdsScriptIns._ADInterstitialShow();	
		// When the gameplay panel is hidden the method returns early, so music and zoom are not
		// updated on that frame.
		if(GameplayPanel.activeInHierarchy)
		{
			
			if(Time.timeScale==1)
		    {
    		    Time.timeScale=0f;
			}
		
			ExitWindow.SetActive(true);
		    GameplayPanel.SetActive(false);
			As_ActionCamera.SetActive(false);
			}
			else 
			return;
		
		}
		
		
		
		
		// A "Music" pref of 0 means play and 1 means silence. Stopped time also silences music, so
		// every panel that zeroes timeScale stops it on the next frame.
		if(PlayerPrefs.GetInt("Music")==0 && Time.timeScale>0.0f) 
		{
			if(!LevelMusic.isPlaying){LevelMusic.Play();}	
		}
		else if(PlayerPrefs.GetInt("Music")==1 || Time.timeScale<=0.0f) 
		{
				if(LevelMusic.isPlaying){LevelMusic.Stop();}
	
		}

		
		
			//Level Number fro prefs
			LevelNumber = PlayerPrefs.GetInt("LevelNumber");
					
		
		
		
		// Example: a slider value of 0.45 gives 4.5, truncated to 4. A value of 0.8 gives 8,
		// clamped to 6. Zoom indexes therefore run from 0 to 6.
		int IndexZoom = (int)(ScrollValue.value * 10);
		if (IndexZoom > 6){IndexZoom = 6;}
		// A gun that is zooming shows the slider. An active gun that is not zooming, or stopped
		// time, hides the slider and resets it to 0. Later guns in the array run after earlier
		// ones and can undo their change on the same frame.
		for (int i = 0; i < (Guns.Length); i++) {
			Guns[i].IndexZoom = IndexZoom;
			if (Guns[i].Zooming && Time.timeScale == 1f)
			{
				ZoomSlider.SetActive(true);
			}
		      if((!Guns[i].Zooming && Guns[i].Active ) || Time.timeScale == 0)
			{
				ZoomSlider.SetActive(false);
				ScrollValue.value = 0;
			}
		}
	}
	
	
	
	
	
	/// <summary>
	/// Picks the action by comparing the clicked object's name with each button's name, in order.
	/// The first match wins, so buttons need distinct names. Zoom and Pause need timeScale 1, and
	/// the other buttons act in any state.
	/// </summary>
	public void MyClick(GameObject btn)
	{
			
	 if(btn.gameObject.name==ZoomButton.name&&Time.timeScale==1)
		{
			gunHanddle.Zoom();
		}
		
		
		
			else if(btn.gameObject.name==PauseButton.name&&Time.timeScale==1)
		{
		
			if(Time.timeScale==1)
		    {
    		    Time.timeScale=0f;
			}
		
			
			// Hides the same five HUD objects that Resume shows again.
			PausePanel.SetActive(true);
			ShootButton.SetActive(false);
			ZoomButton.SetActive(false);
			ZoomSlider.SetActive(false);
			PauseButton.SetActive(false);
			As_ActionCamera.SetActive(false);
			
			
				AdsScript.AdsScriptIns._ADInterstitialShow();
		}
		
		
		
			else if(btn.gameObject.name==Resume_pause.name)
		{
		
			// Resume also shows ZoomSlider. The next Update hides it again unless a gun is
			// zooming.
			Time.timeScale=1f;
			
			PausePanel.SetActive(false);
			ShootButton.SetActive(true);
			ZoomButton.SetActive(true);
			ZoomSlider.SetActive(true);
			PauseButton.SetActive(true);
				As_ActionCamera.SetActive(true);
			
		}
				else if(btn.gameObject.name==Home_pause.name)
		{
			// Application.LoadLevel takes effect at the end of the frame, so the pref write and
			// the ad call below still run.
			Application.LoadLevel(0);
		PlayerPrefs.SetInt("MainMenuePanleActive",1);	
		AdsScript.AdsScriptIns._ADUnityShow();
		}
		
		
				else if(btn.gameObject.name==replay_pause.name)
		{
			// Replay leaves time stopped. The reloaded scene's Start stops it anyway, and the
			// mission OK button starts it again.
			Loadlevel();
			PausePanel.SetActive(false);
			
			AdsScript.AdsScriptIns._ADBannerShow();
		AdsScript.AdsScriptIns._ADInterstitialShow();	
		
		}
		
				else if(btn.gameObject.name==Retry_LevelFail.name)
		{
			Loadlevel();
			
			levelFailPanel.SetActive(false);
		}
		
				else if(btn.gameObject.name==Home_LevelFail.name)
		{
			PlayerPrefs.SetInt("MainMenuePanleActive",1);
			Application.LoadLevel(0);
			AdsScript.AdsScriptIns._ADUnityShow();
		}
		
		
		
				else if(btn.gameObject.name==Replay_LevelUP.name)
		{
			Loadlevel();
			levelUpPanel.SetActive(false);
		}
		
				else if(btn.gameObject.name==Home_LevelUP.name)
		{
			Application.LoadLevel(0);
			// Unlocks one more level only if the unlock counter has not passed the level just won.
			// Example: LevelNumber 3 with LeveltoUnlock 3 becomes 4, while winning level 2 with
			// LeveltoUnlock 4 leaves it unchanged.
			if(PlayerPrefs.GetInt("LeveltoUnlock")<=LevelNumber)
			{
				
			 PlayerPrefs.SetInt("LeveltoUnlock",PlayerPrefs.GetInt("LeveltoUnlock")+1);
			
			}
			AdsScript.AdsScriptIns._ADUnityShow();
			
		}
		
				else if(btn.gameObject.name==Next_LevelUP.name)
		{
		 	// The pref is raised before the load so that the new scene's Start reads the next
		 	// level. The unlock test below still uses the old LevelNumber field. Example: field 5,
		 	// pref 5 becomes 6, and LeveltoUnlock 5 becomes 6.
		 	PlayerPrefs.SetInt("MainMenuePanleActive",0);
			PlayerPrefs.SetInt("LevelNumber",PlayerPrefs.GetInt("LevelNumber")+1);
			
			
					if(PlayerPrefs.GetInt("LeveltoUnlock")<=LevelNumber)
			{
				
			 PlayerPrefs.SetInt("LeveltoUnlock",PlayerPrefs.GetInt("LeveltoUnlock")+1);
			
			}
			Application.LoadLevel(1);
			levelUpPanel.SetActive(false);
			// Set on this scene's manager before the load finishes at the end of the frame.
			_GameManagerScript.Next_Level=true;
			 
			
		}
		
		
		else if(btn.gameObject.name==OkButton.name)
		{
				// Restarts the time that Start stopped and closes the briefing.
				if(Time.timeScale<=0f)
			{
				Time.timeScale=1f;
			}
			MissionPanel.SetActive(false);
			As_ActionCamera.SetActive(true);
		}
		}
	
	
	/// <summary>
	/// Fires one shot per press-down on the Shoot button while time runs. Release does nothing.
	/// </summary>
	public void MyPress(GameObject btn,bool IsPressed)
	{
	
	if(IsPressed&&Time.timeScale==1)
		{	
		
			{
				
				if(btn.gameObject.name==ShootButton.name)
			 	{	
					  gunHanddle.Shoot();
					 Fire=true;
				}
			}		
		}
		
	else if(!IsPressed&&btn.gameObject.name==ShootButton.name)
		{
		}
		
	}
	
	
	/// <summary>
	/// Schedules the fail panel half a second later, but only while time runs. A fail that arrives
	/// after another panel has stopped time is ignored.
	/// </summary>
	public void LevelFail()
	{
		
	  if(Time.timeScale!=0f)
      	Invoke("LevelFailPanelActive",0.5f);
	
		else
		return;
	}
	
	
	/// <summary>
	/// Stops time first, so Update mutes music and hides the zoom slider. The text depends on
	/// LevelNumber, and for level 1 also on the "SenderName" pref. Level 1 with another sender, or
	/// any level outside 1–15, keeps the label's previous text.
	/// </summary>
	public void LevelFailPanelActive()
	{
		Time.timeScale = 0f;
		
		
		
			switch(LevelNumber)
		{
			case 1:
			if(PlayerPrefs.GetString("SenderName") == "Civilian")
		{
	             _levelfailAlert.text = "You Killed  An Innocent Civilian. Don\' Repeat Misktake";
			}
				else if(PlayerPrefs.GetString("SenderName") == "Terrorist")
				{
					
				
					_levelfailAlert.text = "Terrorist Killed  Target Leader Of Police. Don't Let Him To Repeat For The Next One";
				}
				break;
				
				case 2:
						_levelfailAlert.text = "Gangster Escaped and Explode The Bomb";
					break;
	
			case 3:
					_levelfailAlert.text = "You Failed To Kill Robbers";
				break;
			case 4:
					_levelfailAlert.text = "Gangsters Car  Dodge You And Get Escaped";
				break;
			case 5:
					_levelfailAlert.text = "Terrorists Successfully  Exploded The Bomb";
				break;
			case 6:
       				_levelfailAlert.text = "You Failed To Kill High Profile Prisoners";
				break;
			case 7:
					_levelfailAlert.text = "You Failed To Kill Leader Of  Gangsters";
				break;
			case 8:
					_levelfailAlert.text = "Oh, You Died ";
			break;
			case 9:
					_levelfailAlert.text = "You Failed To Evacuate The Building";
				break;
			case 10:
					_levelfailAlert.text = "You Failed To Shoot The Gangsters";
				break;
			case 11:
					_levelfailAlert.text = "School Bus Is In Terrorists Control You Failed";
				break;
			case 12:
					_levelfailAlert.text = "Terrorist Killed The Hostages Don't Let Them To Repeat It";
				break;
			case 13:
					_levelfailAlert.text = "Terrorist Escaped You Failed To Shoot Them";
				break;
			case 14:
					_levelfailAlert.text = "Mission Failed The Robbers Escaped After Robbery";
				break;
			case 15:
					_levelfailAlert.text = "Oh No,You Died.";
				break;
				
				
			default:break;
		}
		
		
		
		
		levelFailPanel.SetActive(true);
		ShootButton.SetActive(false);
		ZoomButton.SetActive(false);
		ZoomSlider.SetActive(false);
		PauseButton.SetActive(false);
		As_ActionCamera.SetActive(false);
		
		
				AdsScript.AdsScriptIns._ADBannerShow();
		AdsScript.AdsScriptIns._ADInterstitialShow();
	}
	
	
	public void LevelUP()
	{
	
	// Shows the level-up panel after a delay of two seconds.
	Invoke("LevelUPPanelActive",2f);
	
	}
	
	/// <summary>
	/// Hides the same HUD set as the pause and fail panels before showing the level-up panel.
	/// </summary>
	public void LevelUPPanelActive()
	{
		Time.timeScale = 0f;
		levelUpPanel.SetActive(true);
		ShootButton.SetActive(false);
		ZoomButton.SetActive(false);
		ZoomSlider.SetActive(false);
		PauseButton.SetActive(false);
		As_ActionCamera.SetActive(false);
		AdsScript.AdsScriptIns._ADUnityShow();
	}
	
	
	/// <summary>
	/// Start calls this after reading LevelNumber and stopping time, and the OK button undoes it. A
	/// level outside 1–15 keeps the label's existing text.
	/// </summary>
	public void MissionsCallMethod()
	{
		MissionPanel.SetActive(true);
			As_ActionCamera.SetActive(false);
		switch (LevelNumber) {
		
		case 1:
			MissionLabel.text="Protect The Civilian Before Armed Man Shoot Him Coming From Your Right Side ";
				break;
			case 2:
				MissionLabel.text="These Gangsters In Front Bus Stop Are Planning Something Bad .Execute Them Before They Evade";
				break;
			case 3:
				MissionLabel.text="Simple Robbery Scene. Kill Them All Before The Reach The Truck";
				break;
			case 4:
				
				MissionLabel.text="The Gangsters Know You Now. They Are Running On A Red Car With Pointing Arrow .Shoot the Truck Before The Reach Destination To Explode Bumb";
				break;
			case 5:
				MissionLabel.text="Execute the  Terrorist To Stop Them From Planing  Bomb Explosion  In Near Building";
				break;
			case 6:
				MissionLabel.text="High Profile Prisoners Of They Gang  Escaped From Jail .Don't Let Them Live Any longer";
				break;
			case 7:
				MissionLabel.text="Keep On eye On The  Rolls Royce  Car. Shoot The Leader  With Pointing Arrow. Remember  Don't Shoot The Guards";
				break;
			case 8:
				MissionLabel.text="Killing The Boss Has Made Gang Angry They Are Killing Civilians. Handle them With No  Mercy. ";
				break;
			case 9:
				MissionLabel.text="This Building Is One Of The Headquarters Of The Gangsters. Evacuate The Building, Expecting Heavy Fire";
				break;
			case 10:
				MissionLabel.text="Shoot The Gangsters Patrolling  On Roof Of Your Opposite Side Building.Before They Kill You:";
				break;
			case 11:
				MissionLabel.text="Shoot The Terrorist Before He hijack The School Bus:";
				break;
			case 12:
				MissionLabel.text="Eliminate The Kidnappers Before He Shoot The Hostages :";
				break;
			case 13:
				MissionLabel.text="Identify Terrorists Among Civilians And Kill Them";
				break;
			case 14:
				MissionLabel.text="Keep An Eye On The Secret Agents Heli And Don't Let Them To Escape";
				break;
			case 15:
				MissionLabel.text="Be Careful You Are Under Sharp Heli Shooters Attack Have A Nice Fight";
				break;
		default:break;
		}
	}
	
	
}
