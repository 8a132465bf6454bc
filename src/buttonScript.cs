/*
 * Wires the main menu. Play loads LevelScene, and Escape or the exit button quits. Three drawer
 * buttons each toggle a UIAnimation panel: opening one reverses the other drawers and the play
 * button, and closing it starts the play button again.
 */
using UnityEngine;
using UnityEngine.UI;
public class buttonScript : MonoBehaviour {
	
	/// <summary>
	/// State codes passed to UIAnimation.curState; only ReverseAnim is checked here.
	/// </summary>
	const int StartAnim=1,ReverseAnim=2;	
	
	public Button Playbut;
	public Button Exitbut;
	public Button[] drawerBut;
	public RectTransform drawww;	
	public Button exit;
	
	private UIAnimation play,info,set,con;
	void Start () 
	{
		play=Playbut.GetComponent<UIAnimation>();
		// Drawer buttons are read at indexes 0–2, so drawerBut needs at least three entries.
		info=drawerBut[0].GetComponent<UIAnimation>();
		set=drawerBut[1].GetComponent<UIAnimation>();
		con=drawerBut[2].GetComponent<UIAnimation>();
		
		Playbut.onClick.AddListener(() => {
			PlayButClick ();});
		
		drawerBut[0].onClick.AddListener(() => {
			drawerBut1Click ();});
		
		drawerBut[1].onClick.AddListener(() => {
			drawerBut2Click ();});
		
		drawerBut[2].onClick.AddListener(() => {
			drawerBut3Click ();});
		
		exit.onClick.AddListener(() => {
			exitClick ();});		
	}
	
	
	
	public void clickUrl(string url)
	{
		Application.OpenURL (url);
	}
	private void PlayButClick()
	{
		Application.LoadLevel("LevelScene");
	}
	
	private void CloseButClick()
	{
	}
	private void drawerBut1Click()
	{
		// If info is in its reversed state, it is opened and every other animation is reversed;
		// otherwise info is reversed and play is started again.
		if(info.curState(ReverseAnim))
		{
			info.StartAnimation();
			con.ReverseAnimation();
			set.ReverseAnimation();
			play.ReverseAnimation();
		}else{
			info.ReverseAnimation();
			play.StartAnimation();
		}
	}
	
	
	private void drawerBut2Click()
	{
		if(set.curState(ReverseAnim))
		{
			info.ReverseAnimation();
			con.ReverseAnimation();
			set.StartAnimation();
			play.ReverseAnimation();
		}else{
			set.ReverseAnimation();
			play.StartAnimation();
		}
	}
	private void drawerBut3Click()
	{
		if(con.curState(ReverseAnim))
		{
			info.ReverseAnimation();
			con.StartAnimation();
			set.ReverseAnimation();
			play.ReverseAnimation();
		}else{
			con.ReverseAnimation();
			play.StartAnimation();
		}
	}
		
	
	public void infoButReset()
	{
	}
	public void SettingButReset()
	{		
	}
	public void ConnectButReset()
	{		
	}
	
	private void exitClick ()
	{		
		Application.Quit ();
	}
	void Update()
	{
		// Escape, which Android's back key also raises, quits the application.
		if (Input.GetKeyDown(KeyCode.Escape)) { 
			exitClick();
		}
	}
	
	
	
}
