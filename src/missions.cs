/*
 * Tracks the current level's mission during a run and shows its progress on screen. Start fixes
 * the level from the saved progress in gameDb, and either marks the run as a replay or shows the
 * first mission's text. Every frame, Update runs missionsLogic and then displayMission.
 * missionsLogic tests the level's goal against GameAttribute values or the counters held here.
 * Once the goal is met, it shows a finish message, sets levelEndActivate and moves gameDb's "true"
 * level flag on to the next level. displayMission writes "current/target" into DisplayMission, and
 * Reset zeroes most of the counters.
 */
using UnityEngine;
using UnityEngine.UI;

public class missions : MonoBehaviour {
	//CostantValues

	private const int mission1Val=500;
	/// <summary>
	/// Each missionNVal, with mission1Val above, is the target for level N; levels 15 and 27 have
	/// several targets that must all hold at once. What each target is compared with is chosen case
	/// by case in missionsLogic: for example, level 1 compares against distance, level 2 against
	/// coin and level 4 against swapBoostCnt.
	/// </summary>
	private const int mission2Val=300;
	private const int mission3Val=300;
	private const int mission4Val=1;
	private const int mission5Val=10;
	private const int mission6Val=20;
	private const int mission7Val=20;
	private const int mission8Val=1;
	private const int mission9Val=25;

	private const int mission10Val=200;
	private const int mission11Val=100;
	private const int mission12Val=10;
	private const int mission13Val=10;
	private const int mission14Val=10;
	private const int mission15Val1=7;
	private const int mission15Val2=7;
	private const int mission16Val=10;
	private const int mission17Val=1;
	private const int mission18Val=50;

	private const int mission19Val=50;
	private const int mission20Val=500;
	private const int mission21Val=50;
	private const int mission22Val=60;
	private const int mission23Val=70;
	private const int mission24Val=80;
	private const int mission25Val=90;
	private const int mission26Val=100;
	private const int mission27Val1=1;
	private const int mission27Val2=1;
	private const int mission27Val3=1;
	private const int mission28Val=30;
	private const int mission29Val=50;
	private const int mission30Val=100;


	/// <summary>
	/// Assigned in Start, so it stays null until a missions component has started.
	/// </summary>
	public static missions instance;
	/// <summary>
	/// Set once the level's goal is met. Every case in missionsLogic tests it, so the finish
	/// message and the gameDb flag change happen at most once per run, and displayMission then
	/// shows the target as reached.
	/// </summary>
	[HideInInspector]
	public bool levelEndActivate;
	/// <summary>
	/// True when the furthest level reached lies beyond the level being played. missionsLogic then
	/// completes nothing, because each case needs those two levels to be equal, and displayMission
	/// shows every target as already met.
	/// </summary>
	[HideInInspector]
	public bool levelReplay;



	/// <summary>
	/// missionText and missionNot make up the pop-up driven by runMissionNotification;
	/// DisplayMission holds the progress text that is rewritten every frame.
	/// </summary>
	public Text missionText;
	public GameObject missionNot;
	public Text DisplayMission;

	/// <summary>
	/// Scratch value for displayMission, overwritten before each time it is shown.
	/// </summary>
	int curMission;


	/// <summary>
	/// Set only in Start, so a single switch case governs the whole scene.
	/// </summary>
	private int level;
	/// <summary>
	/// Counters read by the level cases. Within this class only sameTrackDist is raised, and only
	/// in levels 10 and 20; Reset zeroes most of these counters.
	/// </summary>
	[HideInInspector]
	public int swapCnt;
	[HideInInspector]
	public int jumpCnt;
	[HideInInspector]
	public int jumpBoostCnt;
	[HideInInspector]
	public int swapBoostCnt;
	[HideInInspector]
	public int sheildBoostCnt;
	[HideInInspector]
	public float sameTrackDist;

	/// <summary>
	/// Message passed to runMissionNotification when any level's goal is met.
	/// </summary>
	string FinishText="Congrats!-You Have Completed This Level";

	void Start () {
		// Publishes this component through the static instance before anything else runs.
		instance=this;

		// Read once: the saved level, but no further than the furthest level reached, as
		// GameControl raises the saved level every 200 m whether or not its mission is done.
		level=Mathf.Min(gameDb.getLevel(),gameDb.getFinalLevel());

		// A replay happens only when the furthest level is past the saved one. Otherwise the
		// minimum above makes level equal the furthest level, and the level's first mission text
		// is shown.
		if(gameDb.getFinalLevel()>gameDb.getLevel())
		{
			levelReplay=true;
		}
		else
		{
			runMissionNotification(gameDb.GetFirstMission());
		}
		print("totalCoin "+gameDb.getTotalCoin());
	}
	/// <summary>
	/// missionsLogic runs before displayMission, so a goal met in this frame already shows as
	/// completed in the same frame.
	/// </summary>
	void Update () {
		missionsLogic();

		displayMission();
	}

	/// <summary>
	/// Every case requires the level being played to be the furthest level reached, and the level
	/// to be unfinished in this run. When the goal holds, the case shows FinishText and sets
	/// levelEndActivate. If gameDb still marks this level "true", that mark is cleared and the next
	/// level's mark is set.
	/// </summary>
	void missionsLogic()
	{
		switch(level)
		{
		case 1:
			// Level 1 completes once the run's distance reaches 500.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& GameAttribute.gameAttribute.distance>=mission1Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				// The flags move only while this level is still marked "true", so a later
				// completion leaves them unchanged.
				if(gameDb.getLevel1()=="true")
				{
					gameDb.setLevel1("false");
					gameDb.setLevel2("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 2:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& GameAttribute.gameAttribute.coin>=mission2Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel2()=="true")
				{
					gameDb.setLevel2("false");
					gameDb.setLevel3("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 3:
			// Needs the coin target and a distance of 500 together; the distance is written inline
			// rather than as a constant.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& GameAttribute.gameAttribute.coin>=mission3Val
			&& GameAttribute.gameAttribute.distance>=500)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel3()=="true")
				{
					gameDb.setLevel3("false");
					gameDb.setLevel4("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 4:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& swapBoostCnt>=mission4Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel4()=="true")
				{
					gameDb.setLevel4("false");
					gameDb.setLevel5("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
			
		case 5:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission5Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel5()=="true")
				{
					gameDb.setLevel5("false");
					gameDb.setLevel6("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 6:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& swapCnt>=mission6Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel6()=="true")
				{
					gameDb.setLevel6("false");
					gameDb.setLevel7("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 7:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission7Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel7()=="true")
				{
					gameDb.setLevel7("false");
					gameDb.setLevel8("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 8:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpBoostCnt>=mission8Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel8()=="true")
				{
					gameDb.setLevel8("false");
					gameDb.setLevel9("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 9:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission9Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel9()=="true")
				{
					gameDb.setLevel9("false");
					gameDb.setLevel10("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 10:
			// Levels 10 and 20 have no single counter check; they build up sameTrackDist here
			// instead.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate)
			{
				// Adds speed times this frame's duration, but only while the level is unfinished,
				// so the total stops growing once the level is done. For example, speed 20 with a
				// 0.02 s frame adds 0.4 per frame, so the target of 200 takes 500 such frames, or
				// 10 seconds.
				sameTrackDist+=GameAttribute.gameAttribute.speed*Time.deltaTime*1;
				if(sameTrackDist>=mission10Val)
				{
					runMissionNotification(FinishText);
					levelEndActivate=true;

					if(gameDb.getLevel10()=="true")
					{
						gameDb.setLevel10("false");
						gameDb.setLevel11("true");
					}
					print("finish "+gameDb.GetFirstMission());
				}
			}

			break;
		case 11:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission11Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel11()=="true")
				{
					gameDb.setLevel11("false");
					gameDb.setLevel12("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 12:
			// Completion here depends only on jumpCnt reaching 10; the printed sameTrackDist is
			// not compared.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate)
			{
				print(sameTrackDist);
				if(jumpCnt>=mission12Val)
				{
					runMissionNotification(FinishText);
					levelEndActivate=true;

					if(gameDb.getLevel12()=="true")
					{
						gameDb.setLevel12("false");
						gameDb.setLevel13("true");
					}
					print("finish "+gameDb.GetFirstMission());
				}
			}
			break;
		case 13:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate)
			{
				print(sameTrackDist);
				if(jumpCnt>=mission13Val)
				{
					runMissionNotification(FinishText);
					levelEndActivate=true;

					if(gameDb.getLevel13()=="true")
					{
						gameDb.setLevel13("false");
						gameDb.setLevel14("true");
					}
					print("finish "+gameDb.GetFirstMission());
				}
			}
			break;

		case 14:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission14Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel14()=="true")
				{
					gameDb.setLevel14("false");
					gameDb.setLevel15("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 15:
			// Both the jump count and the swap count must reach 7 within the same run.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission15Val1 && swapCnt>=mission15Val2)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel15()=="true")
				{
					gameDb.setLevel15("false");
					gameDb.setLevel16("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 16:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& swapCnt>=mission16Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel16()=="true")
				{
					gameDb.setLevel16("false");
					gameDb.setLevel17("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 17:
			// Completes on the first shield boost, since the target is 1.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& sheildBoostCnt>=mission17Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel17()=="true")
				{
					gameDb.setLevel17("false");
					gameDb.setLevel18("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 18:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission18Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel18()=="true")
				{
					gameDb.setLevel18("false");
					gameDb.setLevel19("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 19:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission19Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel19()=="true")
				{
					gameDb.setLevel19("false");
					gameDb.setLevel20("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 20:
			// Same accumulation as level 10, but with a target of 500: at a steady speed of 25,
			// that takes 20 seconds.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate)
			{
				sameTrackDist+=GameAttribute.gameAttribute.speed*Time.deltaTime*1;
				if(sameTrackDist>=mission20Val)
				{
					runMissionNotification(FinishText);
					levelEndActivate=true;

					if(gameDb.getLevel20()=="true")
					{
						gameDb.setLevel20("false");
						gameDb.setLevel21("true");
					}
					print("finish "+gameDb.GetFirstMission());
				}
			}

			break;
		case 21:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission21Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel21()=="true")
				{
					gameDb.setLevel21("false");
					gameDb.setLevel22("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 22:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission22Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel22()=="true")
				{
					gameDb.setLevel22("false");
					gameDb.setLevel23("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 23:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission23Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel23()=="true")
				{
					gameDb.setLevel23("false");
					gameDb.setLevel24("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 24:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission24Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel24()=="true")
				{
					gameDb.setLevel24("false");
					gameDb.setLevel25("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 25:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission25Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel25()=="true")
				{
					gameDb.setLevel25("false");
					gameDb.setLevel26("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 26:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission26Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel26()=="true")
				{
					gameDb.setLevel26("false");
					gameDb.setLevel27("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 27:
			// Each of the three boost counters must be at least 1.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpBoostCnt>=mission27Val1
				&& swapBoostCnt>=mission27Val2
				&& sheildBoostCnt>=mission27Val3)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel27()=="true")
				{
					gameDb.setLevel27("false");
					gameDb.setLevel28("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 28:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission28Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel28()=="true")
				{
					gameDb.setLevel28("false");
					gameDb.setLevel29("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 29:
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission29Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				if(gameDb.getLevel29()=="true")
				{
					gameDb.setLevel29("false");
					gameDb.setLevel30("true");
				}
				print("finish "+gameDb.GetFirstMission());
			}

			break;
		case 30:
			// Last level: completion shows the message and sets levelEndActivate, but no gameDb
			// level flags change.
			if(gameDb.getFinalLevel()==level
				&&!levelEndActivate
				&& jumpCnt>=mission30Val)
			{
				runMissionNotification(FinishText);
				levelEndActivate=true;

				print("finish "+gameDb.GetFirstMission());
			}

			break;
		}
	}
	/// <summary>
	/// Shows txt in the pop-up.
	/// </summary>
	void runMissionNotification(string txt)
	{
		missionText.text=txt;
		// Switching missionNot off before switching it on makes it deactivate and reactivate even
		// when it is already visible, so whatever it does on activation starts over.
		missionNot.active=false ;
		missionNot.active=true;
	}
	/// <summary>
	/// For each level, shows the target as the progress when the level was passed earlier, finished
	/// in this run, or is being replayed. Otherwise it shows the live value against the target: for
	/// example, level 2 with 120 coins reads "120/300".
	/// </summary>
	void displayMission()
	{
		switch(level)
		{
		case 1:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission1Val;
			}
			else
			{
				// Distance is truncated to an int, so 499.9 shows as "499/500".
				curMission=(int)GameAttribute.gameAttribute.distance;
			}
			


			DisplayMission.text=curMission +"/"+ mission1Val;

			break;
		case 2:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission2Val;
			}
			else
			{

				curMission=(int)GameAttribute.gameAttribute.coin;
			}

			
			
			DisplayMission.text=curMission +"/"+ mission2Val;
			
			break;
		case 3:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission3Val;
			}
			else
			{
				
				// Level 3 shows only coin progress, although it also needs a distance of 500.
				curMission=(int)GameAttribute.gameAttribute.coin;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission3Val;
			
			break;
		case 4:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission4Val;
			}
			else
			{
				
				curMission=swapBoostCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission4Val;
			
			break;

		case 5:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission5Val;
			}
			else
			{
				
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission5Val;
			
			break;
		case 6:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission6Val;
			}
			else
			{
			
				curMission=swapCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission6Val;
			
			break;
		case 7:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission7Val;
			}
			else
			{ 
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission7Val;
			
			break;
		case 8:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission8Val;
			}
			else
			{

				curMission=jumpBoostCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission8Val;
			
			break;
		case 9:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission9Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission9Val;
			
			break;
		case 10:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission10Val;
			}
			else
			{

				curMission=(int)sameTrackDist;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission10Val;
			
			break;
		case 11:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission11Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission11Val;
			
			break;
		case 12:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission12Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission12Val;
			
			break;
		case 13:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission13Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission13Val;
			
			break;	
		case 14:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission14Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission14Val;
			
			break;

		case 15:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				
				// Both goals are shown side by side; when done, the text reads "7/7 7/7".
				DisplayMission.text=mission15Val1 +"/"+ mission15Val1+" "+mission15Val2+ "/" + mission15Val2;
			}
			else
			{
				curMission=jumpCnt;


				// The jump goal is checked first. Once it is reached, jumps show as 7/7 and swaps
				// show their raw count: jumpCnt 9 with swapCnt 3 reads "7/7 3/7". If only swaps
				// are done, the swap side shows 7/7 instead.
				if(jumpCnt>=mission15Val1)
				{
					
					DisplayMission.text=mission15Val1 +"/"+ mission15Val1+" "+swapCnt+ "/" + mission15Val2;
				}
				else if(swapCnt>=mission15Val2)
				{
					
					DisplayMission.text=jumpCnt +"/"+ mission15Val1+" "+mission15Val2+ "/" + mission15Val2;
				}
				else
				{
				
					DisplayMission.text=jumpCnt +"/"+ mission15Val1+" "+swapCnt+ "/" + mission15Val2;
				}
			}

			break;	
		case 16:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission16Val;
			}
			else
			{
			
				curMission=swapCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission16Val;
			
			break;	
		case 17:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission17Val;
			}
			else
			{
				curMission=sheildBoostCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission17Val;
			
			break;	
		case 18:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission18Val;
			}
			else
			{
			
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission18Val;
			
			break;	
		case 19:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission19Val;
			}
			else
			{
			
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission19Val;
			
			break;	
		case 20:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission20Val;
			}
			else
			{
				curMission=(int)sameTrackDist;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission20Val;
			
			break;	
		case 21:

			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission21Val;
			}
			else
			{
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission21Val;
			
			break;	
		case 22:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission22Val;
			}
			else
			{
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission22Val;
			
			break;	
		case 23:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission23Val;
			}
			else
			{
			
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission23Val;
			
			break;	
		case 24:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission24Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission24Val;
			
			break;	
		case 25:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission25Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission25Val;
			
			break;	
		case 26:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission26Val;
			}
			else
			{
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission26Val;
			
			break;	
		case 27:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				
				// Three boost goals, each shown as "1/1" once the level is no longer live.
				DisplayMission.text=mission27Val1 +"/"+mission27Val1+" "+ mission27Val2+ "/" + mission27Val2+" "+mission27Val3+ "/" +mission27Val3;
			}
			else
			{
				// Each boost count is capped at its target before display. For example,
				// jumpBoostCnt 3 shows as 1/1, while a count of 0 still reads 0/1.
				int jumpBoostShown=0;
				int swapBoostShown=0;
				int sheildBoostShown=0;
				if(mission27Val1<jumpBoostCnt)
				{
					jumpBoostShown=mission27Val1;
				}
				else
				{
					jumpBoostShown=jumpBoostCnt;
				}
				if(mission27Val2<swapBoostCnt)
				{
					swapBoostShown=mission27Val2;
				}
				else
				{
					swapBoostShown=swapBoostCnt;
				}
				if(mission27Val3<sheildBoostCnt)
				{
					sheildBoostShown=mission27Val3;
				}
				else
				{
					sheildBoostShown=sheildBoostCnt;
				}


				DisplayMission.text=jumpBoostShown +"/"+ mission27Val1+" "+swapBoostShown+ "/" + mission27Val2+" "+sheildBoostShown+ "/" + mission27Val3;
			}

			
			break;
		case 28:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission28Val;
			}
			else
			{
			
				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission28Val;
			
			break;	
		case 29:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission29Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission29Val;
			
			break;	
		case 30:
			if(gameDb.getFinalLevel()>level||levelEndActivate ||levelReplay)
			{
				curMission=mission30Val;
			}
			else
			{

				curMission=jumpCnt;
			}
			
			
			
			DisplayMission.text=curMission +"/"+ mission30Val;
			
			break;
		}
	}
	/// <summary>
	/// Zeroes the run counters that the level checks read. levelEndActivate, levelReplay, level and
	/// sheildBoostCnt keep their values.
	/// </summary>
	public void Reset()
	{
		jumpBoostCnt=0;
		jumpCnt=0;
		swapCnt=0;
		swapBoostCnt=0;
		sameTrackDist=0;
	}
}
