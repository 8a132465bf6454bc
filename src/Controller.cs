/*
 * Drives a lane-based runner hero through a CharacterController. Start finds the scene's UI and
 * effect objects and wires the play, pause and swap buttons. WaitStart then launches the
 * UpdateAction coroutine, which runs once per frame until GameAttribute's life reaches zero, and
 * then starts MoveBack and calls GameOver. Each frame UpdateAction first plays the camera intros.
 * After that it either reads keyboard, touch and button input into directInput and positionStand
 * and moves the hero with the CheckLane methods and MoveForward, or, while turnCol is set, walks a
 * quadratic Bezier turn built by TurningRight or TurningLeft and then rebases the three lane
 * references on the turn's end point pointC. OnTriggerEnter starts those turns through
 * WallCollision and also handles obstacle hits, coins, items and the auto power-ups, which all
 * share one countdown, blink and reset sequence in timeOut.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[RequireComponent(typeof(CharacterController))]
public class Controller : MonoBehaviour {
	
	//Character animator
	/// <summary>
	/// Animator state indices handed to animationControll.
	/// </summary>
	private const int Run = 0;
	/// <summary>
	/// Jump is switched to on every jump and lane swap, Death on every obstacle hit, Idle when
	/// pause is pressed and Run when play is pressed.
	/// </summary>
	private const int Jump = 1;
	private const int Death = 2;
	private const int Idle = 4;
    private const int DeathIdle = 5;
	private AnimatorStateInfo currentBaseState;
	
	/// <summary>
	/// Lateral lane spacing: the left and right lanes sit refOff (2.1) to either side of
	/// posMiddleRef, so straight lanes start at x = -2.1, 0 and 2.1. The same value sets
	/// yLngTurnOff and shifts pointC for SLtRt turns.
	/// </summary>
	public const float refOff = 2.1f;
	
	/// <summary>
	/// Hero's world z, refreshed in every FixedUpdate.
	/// </summary>
	public float heroCurZ;
	/// <summary>
	/// Blink cycles done by timeOut after a power-up countdown; its loop stops at 10, and the value
	/// returns to 0 at the end of timeOut or in Reset.
	/// </summary>
	private int blinkCnt = 0;
	/// <summary>
	/// Name of the last 'jump' trigger met while auto jump is on. DeerJump turns 'small', 'medium'
	/// and 'big' into upward pushes of 5, 7 and 8, and any other name into no push at all.
	/// </summary>
	private string jumpTriggerName;
	
	/// <summary>
	/// Only one of these is usable at a time: play hides itself and enables pause, and pause
	/// disables itself and shows play again.
	/// </summary>
	private Button play, pause;

    public GameObject superSmash; 
    /// <summary>
    /// Set by a tap in DirectionAngleInput. Once it is set, releasing the mouse lets UpdateAction
    /// apply the extra airborne gravity and clear buttonPress.
    /// </summary>
    private bool mouseClick;
    /// <summary>
    /// While set, UpdateAction skips input and turns, and only keeps the hero centred in its
    /// straight lane as it runs; Reset clears it.
    /// </summary>
    private bool finalStrip;
    private bool RockBlastDone;
    public ItemAnimateCtrl coinRotate;
    
    /// <summary>
    /// Written to GameAttribute.CurStand by UpdateAction each frame for the left and right lanes;
    /// the middle lane writes nothing, so CurStand keeps the last side lane.
    /// </summary>
    private const int LEFTSTAND = 1;
    private const int RIGHTSTAND = 2;
    private const int MIDDLESTAND = 3;

    public GameObject magnet;
	/// <summary>
	/// Subtracted from moveDir.y, times deltaTime, on each frame the hero moves; a released tap in
	/// UpdateAction subtracts 1.5 times as much while airborne.
	/// </summary>
	public float gravity;		//Gravity
	/// <summary>
	/// With a value of 10, a jump adds 10 to moveDir.y, JumpSeccond adds 11.5 (1.15 times) and
	/// QuickGround removes 30 (3 times).
	/// </summary>
	public float jumpValue;		//Jumping variable
	/// <summary>
	/// True while CheckLaneStraight is still sliding the hero toward a side lane. swapButControll
	/// queues no swap while it is true, and the tap-release gravity branch in UpdateAction waits
	/// for it to clear.
	/// </summary>
	private bool leftRightMove;
	//Using this variable to start controller
	public bool isPlaying = false;
	//To when the character is already on the gound.
	[HideInInspector]
	public bool isRoll = false;
	[HideInInspector]
	public bool isDoubleJump = false;
	[HideInInspector]
	public bool isMultiply = false;
	
	[HideInInspector]
	public CharacterController characterController;
	
	[HideInInspector]
	public float timeSprint =0;
	[HideInInspector]
	public float timeMagnet =0;
	[HideInInspector]
	public float timeMultiply =0;
	[HideInInspector]
	public float timeJump =0;
	[HideInInspector]
	public int boxCnt;
	/// <summary>
	/// Armed by a key press or a mouse press and cleared once a direction has been read, so one
	/// press yields at most one direction.
	/// </summary>
	private bool activeInput = false;
	/// <summary>
	/// MoveForward performs JumpSeccond in the air only while this is true, and then clears it.
	/// </summary>
	private bool jumpSecond = false;
	/// <summary>
	/// Set together with activeInput by KeyInput and DirectionAngleInput; KeyInput reads WASD only
	/// while both are set.
	/// </summary>
	private bool mouseDown  = false;
	/// <summary>
	/// Movement vector shared by jumps, gravity and forward motion. MoveForward scales it by
	/// deltaTime before Move, while the turning methods pass it unscaled because its x and z then
	/// hold the per-frame curve step.
	/// </summary>
	private Vector3 moveDir = Vector3.zero;
	/// <summary>
	/// Mouse position at the end of the previous TouchInput call, so a swipe is measured against
	/// the last frame rather than against where the press began.
	/// </summary>
	private Vector2 currentPos;
	
	/// <summary>
	/// keyInput makes UpdateAction call KeyInput, and touchInput makes it call TouchInput; button
	/// clicks and DirectionAngleInput work without either.
	/// </summary>
	public bool keyInput = false;
	public bool touchInput = false;
	
	/// <summary>
	/// Lane the hero is heading for; the CheckLane methods steer toward posLeftRef, posMiddleRef or
	/// posRightRef to match it.
	/// </summary>
	public enum Position
	{
		Middle, Left, Right
	}
	
	/// <summary>
	/// Direction read this frame; Null means none. MoveForward acts on Up and Down, and
	/// CheckLaneStraight acts on Left and Right.
	/// </summary>
	public enum DirectionInput
	{
		Null, Left, Right, Up, Down
	}
	
	private Position positionStand;
	private DirectionInput directInput;
	/// <summary>
	/// Forward speed in units per second. Start copies it from GameAttribute, MoveForward picks it
	/// from a distance table on every frame, and doIntro1 sets 20 for the camera paths.
	/// </summary>
	public float speedMove = 5.0f;
	/// <summary>
	/// Lateral velocity added to moveDir in MoveForward to slide between lanes; the CheckLane
	/// methods set it to ±6 units per second, or to zero once the hero is in its lane.
	/// </summary>
	private Vector3 direction;
  
	private Vector3 currectPosCharacter;
	/// <summary>
	/// Set in Start; other components reach the hero through it.
	/// </summary>
	public static Controller instace;
	/// <summary>
	/// True from a wall trigger until the turn's exit branch in UpdateAction. While it is set, no
	/// input is read and the turn branches move the hero instead of MoveForward.
	/// </summary>
	public bool turnCol = false;
	/// <summary>
	/// World position of the wall trigger that started the turn; each curve's end offset is added
	/// to it to get pointC.
	/// </summary>
	private Vector3 turnTransPos;
    private Vector3 pointA;
    private Vector3 pointB;
    /// <summary>
    /// World point where the current turn ends. When the turn finishes, the lane references are
    /// rebuilt around its x or z and the hero and camera are snapped onto that line.
    /// </summary>
    private Vector3 pointC;
    private Vector3 tmpPos;
    /// <summary>
    /// Distance walked along the current curve, the next frame's distance, and the curve length
    /// estimate. WallCollision sets the length to 9 only so that the first check, 0 &lt; 9, lets
    /// the turning method run; that call then replaces it.
    /// </summary>
    private float curMoveDist = 0f;
    private float futMoveDist = 0f;
    private float totMoveDist = 0f;
    /// <summary>
    /// When true, the next TurningRight or TurningLeft call builds a new curve from turnType,
    /// preMoveStyle and turnPathCnt, and then clears the flag.
    /// </summary>
    private bool firstTurnCol = true;
 
	/// <summary>
	/// Quadratic Bezier control points in turn-local space: p0 is the start, p2 the end, fp the
	/// point the curve must pass at t = 0.5, and p1 is derived from those three.
	/// </summary>
	private Vector3 p0;
	 private Vector3 p1;
	 private Vector3 p2;
	 private Vector3 fp;
	 /// <summary>
	 /// Extra offset added to turnTransPos + p2 when pointC is computed, per turn type.
	 /// </summary>
	 private Vector3 poff;
	 /// <summary>
	 /// Per-frame step along the curve and its unit direction, which sets the hero's facing.
	 /// </summary>
	 public Vector3 turnDir;
	 public Vector3 turnDelta;

	/// <summary>
	/// Lane coordinates across the running direction: x while running straight along z, z while
	/// running along ±x after a turn.
	/// </summary>
	public float posMiddleRef = 0;
	public float posLeftRef = -refOff;
	public float posRightRef = refOff;

	private Transform targetRot;
	private Transform camTrans;
    private Vector3 curPos;
    private Vector3 prePos;
    /// <summary>
    /// Set by WallCollision only when a left-or-right turn is taken from the left lane, with
    /// epPosXoff set to -107, -116, -8 or -22 depending on the turn type; Reset clears changeEpPos.
    /// </summary>
    public bool changeEpPos = false;
    public float epPosXoff = 0;
    
    /// <summary>
    /// Current movement state: one of the MOVING, TURNING, FULL or STURNING codes below.
    /// UpdateAction branches on it each frame.
    /// </summary>
    public int moveStyle = MOVING_STRAIGHT;
    /// <summary>
    /// State before the current turn began. It decides which curve table the turning methods use
    /// and which exit branch rebuilds the lanes.
    /// </summary>
    private int preMoveStyle = MOVING_STRAIGHT;
    public static int MOVING_RIGHT = 1;
    public static int MOVING_LEFT = 2;
    public static int MOVING_STRAIGHT = 0;
    public static int TURNING_LEFT = 3;
    public static int TURNING_RIGHT = 4;
    public static int FULL_RIGHT = 5;
    public static int FULL_LEFT = 6;
    public static int STURNING_LEFT = 7;
    public static int STURNING_RIGHT = 8;
    /// <summary>
    /// Index of the segment within a multi-part turn. doIntro1 also uses it as its camera path
    /// index, so the intros and turns must not overlap.
    /// </summary>
    private int turnPathCnt = 0;
    /// <summary>
    /// Number of segments in an S or Y turn. WallCollision sets it from 1 to 4, and the turn ends
    /// when turnPathCnt reaches it.
    /// </summary>
    private int maxTurnPathCnt = 0;
    /// <summary>
    /// Sideways shift for the long Y turns: +refOff when entered from the left lane, -refOff from
    /// the right lane, and unchanged from the middle lane.
    /// </summary>
    private float yLngTurnOff;
    public TurnType turnType;
    
    /// <summary>
    /// Power-up countdown shown on the boost panel, lowered once every 2 s by timeOut. It starts at
    /// 10, flying sets it to 5, and powerUpReset restores 10.
    /// </summary>
    private int count = 10;
    /// <summary>
    /// Seconds counted by doIntro2 before it hands the camera over; UpdateAction zeroes it at
    /// start.
    /// </summary>
    private float tmcount = 10;
    private GameObject Hero;
    private Animation HeroAnim;

    CharacterController myController;
    public bool DashFlag;

    private GameObject smallbox;
    /// <summary>
    /// Coins added per coin in HitCoin when no power-up is active; HitCoin sets it to 4 before
    /// adding.
    /// </summary>
    public float rhinoScoreAdd;
    public float rhinoScoreSub;
    public GameObject effectHit;
    public GameObject effectCoin;
    public GameObject effectdust;
    /// <summary>
    /// True while any coin is flying to the basket or the hero. It is one flag for every flight, so
    /// HideObj hides nothing while any flight is running.
    /// </summary>
    public bool useAbsorb;
    public GameObject rockBlastObj;
    public Vector3 posRockBlast;
    public Vector3 angRockBlast;
    private GameObject basket;
    private GameObject basketEfft;
    private GameObject dustbin;

    public GameObject rabbitSlowPowerUp;
    public GameObject deerSlowPowerUp;
    public GameObject rhinoSlowPowerUp;

    private bool doIntro1Init = false;
    private bool doIntro1Done = false;
    private bool doIntro2Init = false;
    private bool doIntro2Done = false;
    private bool doIntro2Active = false;
  [HideInInspector]
    public bool startCameraFollow = false;


    public GameObject RhinoShield;
    public GameObject RhinoAuto;

    private int smashSoundCnt = 0;
    private bool HeadStartActive;
    private bool slowSpeedActive;
    private bool bambogate = false;

    public Transform dust;

    private Button swapBut1;
    private Button jumpBut;
    public bool buttonPress;
    private bool leftButClick;
    private bool rightButClick;
    private bool upButClick;
    private bool downButClick;
    /// <summary>
    /// Auto jump makes 'jump' triggers queue jumps; auto swap makes 'swap' triggers swap lanes and
    /// mutes the swap button. Each also changes which Herofall obstacles hurt.
    /// </summary>
    private bool autoJumpActivate;
    private bool autoSwapActivate;
    private bool shieldActivate;
    /// <summary>
    /// flyingEnable turns off gravity and sets flying speed until the countdown ends.
    /// flyingActivate lasts until powerUpReset, after the blink, and keeps the obstacle immunity
    /// that long.
    /// </summary>
    private bool flyingEnable;
    private bool flyingActivate;
    private Text cntTxt;
    private GameObject countPanel;
    private GameObject shieldPar;
    private GameObject JSPar;
    private GameObject flyPar;
    private bool transformToRhino;
    public bool bridgeFallingBloodAnim;
    private Vector3 posCamera;
    private bool xdir;
    private bool ydir;
    private bool zdir;
    /// <summary>
    /// Set after a side bump so the camera shakes once and key and touch input pause. It clears
    /// after 1 s, counted in countDeleyInput, or as soon as a CheckLane method finds the hero
    /// centred in its lane.
    /// </summary>
    private bool checkSideCollision;
    private float countDeleyInput;
    private GameObject go;


    /// <summary>
    /// Sets up lanes, UI and listeners, then schedules WaitStart; UpdateAction does not run until
    /// that call.
    /// </summary>
    void Start () 
    {
        smallbox = GameObject.Find("smallbox");
        // Runs start in the left lane, the same as after Reset.
        positionStand = Position.Left;
        // Set here, so other code can use Controller.instace only after this Start has run.
        instace = this;
        boxCnt =0;
        camTrans = GameObject.FindGameObjectWithTag ("MainCamera").transform;
        characterController = GetComponent<CharacterController>();
		
		// Initial speed only; MoveForward replaces it from the distance table on its first moving
		// frame.
		speedMove = GameAttribute.gameAttribute.speed;
		jumpSecond = false;
		magnet.SetActive(false);
        myController = transform.gameObject.GetComponent<CharacterController>();
        // Straight-run lanes at x = -2.1, 0 and 2.1; turns later move these references onto other
        // axes.
        posMiddleRef = 0;
        posLeftRef = -refOff;
        posRightRef = refOff;

        basket = GameObject.Find("basket");
        basketEfft = GameObject.Find("basketEffect");
        dustbin = GameObject.Find("dustbin");

        // These objects are found before being hidden, because GameObject.Find returns only active
        // objects and would miss them once they were switched off.
        GameObject swapBut = GameObject.Find("swapBut1");
        swapBut1 = swapBut.GetComponent<Button>();
        swapBut1.gameObject.active = false;

        countPanel = GameObject.Find("boostCnt");
        cntTxt = countPanel.GetComponentInChildren<Text>();
        countPanel.active = false;
        cntTxt.text = "" + count;

        // swapBut is reused as a scratch variable for the next lookups.
        swapBut = GameObject.Find("Power Buttons");
        swapBut.active = false;

        Hero = GameObject.Find("HeroBoy");
		
        shieldPar = GameObject.Find("sheildParticles");
        JSPar = GameObject.Find("JSparticles");
        flyPar = GameObject.Find("flyparticles");
        shieldPar.active = false;
        JSPar.active = false;
        flyPar.active = false;

        swapBut = GameObject.Find("Play");
        play = swapBut.GetComponent<Button>();

        swapBut = GameObject.Find("Pause");
        pause = swapBut.GetComponent<Button>();

        // The collider's shape is set in code, so inspector values for center and radius are
        // replaced here.
        characterController.center = new Vector3(-0.03f, 0.85f, 0.46f);
        characterController.radius = 0.5f;

        // WaitStart, which starts UpdateAction and unpauses the game, runs 0.2 s later rather than
        // in this frame.
        Invoke("WaitStart", 0.2f);

        startCameraFollow = false;

        // Taps on the swap button are ignored while auto swap runs, because 'swap' triggers then
        // call swapButControll themselves.
        swapBut1.onClick.AddListener(() => { if (autoSwapActivate == false)swapButControll(); });
        
        // Resumes the run: isPlaying lets MoveForward move again and DirectionAngleInput read
        // taps, Run restarts, and music resumes only if the music toggle is on.
        play.onClick.AddListener(() => {
            
            isPlaying = true;
            play.gameObject.active = false;

            animationControll.instance.SwitchState(Run);
            pause.interactable = true;

            if (GameControl.instance.musicToggle.isOn == true)
            {
                SoundManager.instance.Resume ();
            }

        });

        // Freezes the hero without stopping UpdateAction: with isPlaying false, MoveForward
        // returns before any Move call while the loop keeps running. Sound stops whatever the
        // toggle says.
        pause.onClick.AddListener(() => {
            pause.interactable = false;
            isPlaying = false;
           animationControll.instance.SwitchState(Idle);
            play.gameObject.active = true;
            SoundManager.instance.Stop();
           
        });


    }






    public void IdleAnimation()
    {
    }





	/// <summary>
	/// Schedules WaitStart after the same 0.2 s delay as Start. Unlike Reset, it stops no running
	/// coroutine first.
	/// </summary>
	public void StartAgain()
	{
		Invoke("WaitStart", 0.2f);
	}
	
	/// <summary>
	/// Every trigger passes through WallCollision first, so turn walls act even in the tutorial.
	/// The tutorial flag then gates only the power-up, swap and jump triggers; lane resets, camera
	/// stops, obstacles, coins and items act in both modes.
	/// </summary>
	void OnTriggerEnter(Collider col)
	{
		
		WallCollision(col);
        // The tutorial flag is stored as text, and only the exact string "true" counts as on.
        if (gameDb.getTut() == "true")
        {

        }
        else
        {
		    if(col.tag == "powerUp")
		    {
                print("powerUp");
			    FlyActive ();
		    }
		
		    // A 'swap' trigger changes lane only while auto swap is on; otherwise it does nothing.
		    if (col.tag == "swap" && autoSwapActivate)
		    {
                  print("swap");
			    swapButControll();
		    }
		
		    // Queues a jump for the next UpdateAction pass and records the trigger's name, which
		    // DeerJump uses to choose the height.
		    if (col.tag == "jump" && autoJumpActivate)
            {
                upButClick = true;
                jumpTriggerName = col.gameObject.name;
            }
        }



        // Both 'box' and 'cameraStop' pull the hero to the middle lane; 'cameraStop' also switches
        // CameraFollow to 3D view and stops it following.
        if (col.tag == "box")
		{
			positionStand = Position.Middle;
		}

        if (col.tag == "cameraStop")
        {
            positionStand = Position.Middle;

            CameraFollow.instace.view3D = true;
            CameraFollow.instace.stopFollow = true;
           
        }

		// An obstacle hurts only when neither shield nor flight is active, and then by this rule:
		// && binds before ||, so there are three cases. With auto jump, only obstacles named
		// "hur3" hurt; with auto swap, all others hurt; with neither, all hurt. With both on,
		// every obstacle hurts.
		if (col.tag == "Herofall")
		{
			if(shieldActivate == false && flyingActivate == false)
			{
				if(autoJumpActivate == true && col.gameObject.name == "hur3" ||
				   autoSwapActivate == true && col.gameObject.name != "hur3" ||
				   autoJumpActivate == false && autoSwapActivate == false)
				{ 
			 	   HitObstacle();
				}
			}
			
		}else if(col.tag == "Coin")
		{
            // Coins and items sit in the same else-if chain as obstacles, so a collider acts under
            // one of these three tags at most.
            HitCoins(col);
        
        }else if(col.tag == "Item")
        {
			col.GetComponent<Item>().ItemGet (col);	
		}
	}

    /// <summary>
    /// Fires the coin's effect, then adds 10, 20 or 30 by coin name to both the run's coins and the
    /// stored total; any other name adds nothing.
    /// </summary>
    private void HitCoins(Collider col)
    {
        col.gameObject.GetComponent<coinScript>().effectActive();
        
        if (col.gameObject.name == "smallCoin")
        {
            GameAttribute.gameAttribute.coin = GameAttribute.gameAttribute.coin + 10;

            //global
            gameDb.setTotalCoin (gameDb.getTotalCoin() + 10);

        }
        else if (col.gameObject.name == "mediumCoin")
        {
            GameAttribute.gameAttribute.coin = GameAttribute.gameAttribute.coin + 20;
            gameDb.setTotalCoin(gameDb.getTotalCoin() + 20);
        }
        else if (col.gameObject.name == "bigCoin")
        {
            GameAttribute.gameAttribute.coin = GameAttribute.gameAttribute.coin + 30;
            gameDb.setTotalCoin(gameDb.getTotalCoin() + 30);
        }

        // The sound plays for every coin, named or not, when the stored setting is the string
        // "true".
        if (GameData.LoadSound() == "true")
        {
            SoundManager.instance.PlayingSound("GetCoin");
        }

    }
 
    /// <summary>
    /// Starts a turn from a wall trigger's tag. Each branch sets turnCol and firstTurnCol, zeroes
    /// turnPathCnt, pushes the hero down, records the wall position, saves moveStyle into
    /// preMoveStyle and reads the turn type from the trigger's TurnItem. UpdateAction then walks
    /// the curve on the following frames.
    /// </summary>
    public void WallCollision(Collider col)
    {
        if (col.tag == "wallRight" )         
        {
            TurnRight();
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            // Adds a strong downward push so a hero who is mid-jump drops before the curve starts.
            QuickGround();
            turnTransPos = col.transform.position;
            // preMoveStyle must be saved before moveStyle changes, because the curve tables and
            // exit branches depend on the direction the hero was running.
            preMoveStyle = moveStyle;
            moveStyle = TURNING_RIGHT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;
        }
        else if (col.tag == "wallLeft")
        {
            TurnLeft();
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            preMoveStyle = moveStyle;
            moveStyle = TURNING_LEFT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;

        }else if( col.tag == "WallLeftRight" )
        {
            // Lane decides the turn: from the right lane the hero turns right, from the left lane
            // it turns left; the middle lane matches neither branch, so no turn starts.
            if (positionStand == Position.Right)
            {
                firstTurnCol = true;
                turnCol = true;
                turnPathCnt = 0;
                QuickGround();
                turnTransPos = col.transform.position;
                preMoveStyle = moveStyle;
                moveStyle = TURNING_RIGHT;
                turnType = col.GetComponent<TurnItem>().turnTypeItem;
                curMoveDist = 0;
                totMoveDist = 9;
            }
            else if (positionStand == Position.Left)
            {
                firstTurnCol = true;
                turnCol = true;
                turnPathCnt = 0;
                QuickGround();
                turnTransPos = col.transform.position;
                preMoveStyle = moveStyle;
                moveStyle = TURNING_LEFT;
                turnType = col.GetComponent<TurnItem>().turnTypeItem;
                // Only the left choice sets changeEpPos, with the offset chosen by turn type;
                // other turn types leave epPosXoff unchanged.
                changeEpPos = true;
                
                if (turnType == TurnType.LtRtTurn)
                {
                    epPosXoff = -107;
                }
                else if (turnType == TurnType.LtRtLngTurn)
                {
                    epPosXoff = -116;
                }
                curMoveDist = 0;
                totMoveDist = 9;
            }
        }else if(col.tag == "wallFullRight")
        {
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            preMoveStyle = moveStyle;
            moveStyle = FULL_RIGHT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;
        }else if(col.tag == "wallFullLeft")
        {
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            preMoveStyle = moveStyle;
            moveStyle = FULL_LEFT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;
        }
        else if (col.tag == "wallSRight")
        {
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            preMoveStyle = moveStyle;
            moveStyle = STURNING_RIGHT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;

            // Segments per turn type: YRt 1, YLngRtFull 4, YLngRtHalf 3, and any other type 2. The
            // long types also take yLngTurnOff from the lane, so from the left lane it is +2.1 and
            // from the right lane -2.1.
            if (turnType == TurnType.YRt)
            {
                maxTurnPathCnt = 1;
            }
            else if (turnType == TurnType.YLngRtFull)
            {
                if (positionStand == Position.Left)
                {
                    yLngTurnOff = refOff;
                }
                else if (positionStand == Position.Right)
                {
                    yLngTurnOff = -refOff;
                }
                maxTurnPathCnt = 4;
            }
            else if (turnType == TurnType.YLngRtHalf)
            {
                if (positionStand == Position.Left)
                {
                    yLngTurnOff = refOff;
                }
                else if (positionStand == Position.Right)
                {
                    yLngTurnOff = -refOff;
                }
                maxTurnPathCnt = 3;
            }
            else
            {
                maxTurnPathCnt = 2;
            }
        }
        else if (col.tag == "wallSLeft")
        {
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            preMoveStyle = moveStyle;
            moveStyle = STURNING_LEFT;
            curMoveDist = 0;
            totMoveDist = 9;
            turnType = col.GetComponent<TurnItem>().turnTypeItem;

            // Both cases give 2 segments, so every wallSLeft turn has two curves.
            if (turnType == TurnType.YRt)
            {
                maxTurnPathCnt = 2;
            }
            else
            {
                maxTurnPathCnt = 2;
            }
        }
        else if (col.tag == "wallSLeftRight")
        {
            // The shared setup runs before the lane check, so a middle-lane hero also gets turnCol
            // set, while moveStyle and turnType are changed only from the left or right lane.
            firstTurnCol = true;
            turnCol = true;
            turnPathCnt = 0;
            QuickGround();
            turnTransPos = col.transform.position;
            curMoveDist = 0;
            totMoveDist = 9;

            if (positionStand == Position.Right)
            {
                preMoveStyle = moveStyle;
                moveStyle = STURNING_RIGHT;
                turnType = col.GetComponent<TurnItem>().turnTypeItem;

                // A YLtRt wall becomes YRt from the right lane, or YLt from the left lane with
                // epPosXoff -8, so TurningRight and TurningLeft only see one-sided types.
                if (turnType == TurnType.YLtRt)
                {
                    turnType = TurnType.YRt;
                }
            }
            else if (positionStand == Position.Left)
            {
                preMoveStyle = moveStyle;
                moveStyle = STURNING_LEFT;                
                turnType = col.GetComponent<TurnItem>().turnTypeItem;
                changeEpPos = true;
                
                if (turnType == TurnType.YLtRt)
                {
                    turnType = TurnType.YLt;
                    epPosXoff = -8.0f;
                }
                else if(turnType == TurnType.YLngLtRt)
                {
                    epPosXoff = -22;
                }
            }

            // One-sided Y turns take a single curve; every other type taken here takes two.
            if (turnType == TurnType.YLt || turnType == TurnType.YRt)
            {
                maxTurnPathCnt = 1;
            }
            else
            {
                maxTurnPathCnt = 2;
            }
        }
    }


	/// <summary>
	/// Waits 3 s and then re-enables the collider; it must be started as a coroutine to have any
	/// effect.
	/// </summary>
	public IEnumerator EnableCollider(Collider col)
	{
		yield return new WaitForSeconds (3);
		col.enabled = true;
	}
	
    //when hit barricades
    public void HitObstacle()
    {
		// Every hit plays the death animation, but a life is lost, and a longer run distance
		// saved, only when the hero is neither ageless nor sprinting. When the lost life brings
		// life to 0, UpdateAction's loop ends on its next check.
		fallingAnim();
        if (!GameAttribute.gameAttribute.ageless && timeSprint <= 0)
        {
			// The best distance is stored only when this run's whole-number distance beats it,
			// before the life is taken.
			int storedDistance = GameData.LoadDistance ();
			if ((int)GameAttribute.gameAttribute.distance > storedDistance) 
			{	
				GameData.SaveDistance((int)GameAttribute.gameAttribute.distance);
			}
			
			GameAttribute.gameAttribute.life -= 1;

        }
        else
        {
        }

        if (GameData.LoadSound() == "true")
        {
            SoundManager.instance.PlayingSound("HitOBJ");
        }
    }

    /// <summary>
    /// Pushes the hero down and moves it until the controller reports ground, all within one frame
    /// because the loop has no yield, and then yields once. Each pass subtracts another 3 ×
    /// jumpValue from moveDir.y through QuickGround.
    /// </summary>
    IEnumerator grounds()
    {
        while (!characterController.isGrounded)
        {
            QuickGround();
            characterController.Move(moveDir * Time.deltaTime);
        }
        yield return 0;
    }
	
	/// <summary>
	/// With a power-up active, any collider adds 6 coins and flies to the hero. Otherwise only
	/// objects tagged "Coin" count: they add 4 to both coin and dummyCoin and fly to the basket.
	/// </summary>
	public void HitCoin(Transform coin)
	{
		if (GameAttribute.gameAttribute.PowerUpActive ) 
		{
			initEffect(effectHit);
			GameAttribute.gameAttribute.coin += 6;

			StartCoroutine (SendToHero(coin));
        }
        else
        {
			if (coin.tag == "Coin")
			{
				initEffect(effectHit);
                rhinoScoreAdd = 4;
				GameAttribute.gameAttribute.coin += rhinoScoreAdd;
				GameAttribute.gameAttribute.dummyCoin += rhinoScoreAdd;
				// Started by name, so Reset's StopAllCoroutines can end the flight early.
				StartCoroutine("SendToBasket", coin);
			}
		}
	}

    /// <summary>
    /// Spawns the effect at the hero and parents it there; its local position starts at the hero's
    /// origin and is then moved by (-1.2, +3, +1.3).
    /// </summary>
    private void initEffect(GameObject prefab)
    {
        print("initEffect");

        GameObject go = Instantiate(prefab, transform.position, Quaternion.identity);
        go.transform.parent = transform;
        go.transform.localPosition = new Vector3(go.transform.localPosition.x - 1.2f, go.transform.localPosition.y + 3f, go.transform.localPosition.z + 1.3f);
    }

	/// <summary>
	/// Flies a coin into the basket: it shrinks the coin, eases it toward the basket each frame,
	/// then spawns a coin effect, restores a larger scale and resets the Item. While the flight
	/// runs, useAbsorb blocks HideObj.
	/// </summary>
	public IEnumerator SendToBasket(Transform coin)
	{
		bool isLoop = true;
		useAbsorb = true;
        coin.localScale = new Vector3(0.1f, 0.1f, 0.1f);

        if (GameData.LoadSound() == "true")
        {
            SoundManager.instance.PlayingSound("GetCoin");
        }

		while (isLoop)
		{
		   // Each frame closes 5 × deltaTime of the remaining gap; at 60 fps that is about 8%, so
		   // the coin slows as it nears the target.
		   coin.position = Vector3.Lerp (coin.position, basket.transform.position, 5f * Time.deltaTime );
		   // The arrival test measures distance to basketEffect, not to the basket the coin is
		   // eased toward, with a 0.6 threshold.
		   if (Vector3.Distance(coin.position, basketEfft.transform.position) < 0.6f ) 
			{
				isLoop = false;
				GameObject go = Instantiate( effectCoin, basketEfft.transform.position, Quaternion.identity  ) ;		
				go.transform.parent = basketEfft.transform;
				go.transform.localPosition = new Vector3( go.transform.localPosition.x, go.transform.localPosition.y, go.transform.localPosition.z);

				useAbsorb = false;
				coin.localScale = new Vector3(0.2f, 0.2f, 0.2f);
            }
            
            
			yield return 0;
		}

		// The Item is reset only after arrival, so a flight that never reaches the threshold never
		// resets its coin.
		coin.transform.GetComponent<Item>().Reset ();

		yield return 0;	
	}

	/// <summary>
	/// Same flight as SendToBasket, but toward the hero, with a 1.5 arrival radius and the sound
	/// played on arrival rather than at the start.
	/// </summary>
	public IEnumerator SendToHero(Transform coin)
	{
		bool isLoop = true;
		useAbsorb = true;
		coin.localScale = new Vector3(0.1f, 0.1f, 0.1f);
		while (isLoop)
		{
			coin.position = Vector3.Lerp (coin.position, transform.position, 5f * Time.deltaTime );
			if (Vector3.Distance(coin.position, transform.position) < 1.5f )
			{
				isLoop = false;
				
				if (GameData.LoadSound() == "true")
				{
					SoundManager.instance.PlayingSound("GetCoin");
				}
				
				GameObject go = Instantiate( effectCoin, basketEfft.transform.position, Quaternion.identity  ) ;		
				go.transform.parent = basketEfft.transform;
				go.transform.localPosition = new Vector3( go.transform.localPosition.x, go.transform.localPosition.y, go.transform.localPosition.z);
				useAbsorb = false;
				coin.localScale = new Vector3(0.2f, 0.2f, 0.2f);
			}
			yield return 0;
		}
		
		coin.transform.GetComponent<Item>().Reset ();
		StopCoroutine ("UseAbsorb");
		yield return 0;	
	}

	/// <summary>
	/// Parks a coin far away at (-100, -100, -100), detached from its parent, but only when no coin
	/// flight is running.
	/// </summary>
	public void HideObj(Transform coin)
	{
		if (useAbsorb == false) 
		{
			coin.parent = null;
			coin.localPosition = new Vector3( -100, -100, -100 );
		}
	}

    /// <summary>
    /// Returns the hero to a fresh run: lanes, movement state, turn state, power-ups and timers are
    /// cleared. It places the hero for a new start or a revive, then stops every coroutine and
    /// restarts UpdateAction.
    /// </summary>
    public void Reset()
    {
        positionStand = Position.Left;
        buttonPress = false;
        finalStrip = false;
		jumpSecond = false;
		isRoll = false;
		isDoubleJump = false;
		isMultiply = false;
		magnet.SetActive(false);
        posMiddleRef = 0;
        posLeftRef = -refOff;
        posRightRef = refOff;
        moveStyle = MOVING_STRAIGHT;
        preMoveStyle = moveStyle;
        firstTurnCol = false;
        turnCol = false;
        turnPathCnt = 0;
		animationControll.instance.reset ();
        countPanel.active = false;
        PowerUpManager.instance.Reset();
        // Clears the power-up flags and puts count back to 10, since StopAllCoroutines below would
        // otherwise leave them as an interrupted timeOut had set them.
        powerUpReset();
        // StopAllCoroutines below may cut timeOut's blink short with the hero hidden.
        blinkCnt = 0;
        Hero.gameObject.active = true;

        
		timeSprint =0;
        GameAttribute.gameAttribute.PowerUpActive = false;
		HeadStartActive = false;

		// A new run starts at GameController's start point and plays both intros; a revive starts
		// at (0, 0, -20) and skips them.
		if(GameAttribute.gameAttribute.relifeEnabled == false)
        {
            transform.position = GameController.instace.posStart;
            transform.eulerAngles = new Vector3(0, 0, 0);

            GameAttribute.gameAttribute.intro1Start = true;
            GameAttribute.gameAttribute.intro2Start = true;
        }
        else
        {
            transform.position = new Vector3(0, 0, -20);
            transform.eulerAngles = new Vector3(0, 0, 0);

            GameAttribute.gameAttribute.intro1Start = false;
            GameAttribute.gameAttribute.intro2Start = false;
        }

        if(newTutorial.instance)
        {
            newTutorial.instance.reset();
        }

        boxCnt =0;
		timeJump = 0;
		timeMagnet = 0;
		timeMultiply = 0;
		timeSprint = 0;
        changeEpPos = false;
        // The intros hand the camera to CameraFollow; a revive, which skips them, follows at once.
        startCameraFollow = GameAttribute.gameAttribute.relifeEnabled;

        // This must come before WaitStart: stopping afterwards would also kill the freshly started
        // UpdateAction.
        StopAllCoroutines();

        WaitStart();
    }

    public void saveLife()
    {
    }

    /// <summary>
    /// Starts UpdateAction by name so it can be stopped by name or by StopAllCoroutines, and
    /// unpauses the game.
    /// </summary>
    public void WaitStart()
    {
        StartCoroutine("UpdateAction");		//calling coroutine
        GameAttribute.gameAttribute.Pause(false);
    }
	
    IEnumerator UpdateAction()
    {
        // This runs one pass per frame, through the yield at the bottom, while lives remain. Reset
        // stops all coroutines before WaitStart starts this again, so only one copy drives the
        // hero.
        // A start with the intros flies the camera from doIntro1's first path, and doIntro2 then
        // runs its full 0.75 s.
        doIntro1Init = doIntro2Init = true;
        doIntro2Done = false;
        tmcount = 0;
        // Pausing, not playing or unfinished loading only skip the body below; the loop itself
        // ends when life reaches 0.
        while (GameAttribute.gameAttribute.life > 0)
        {
            // Middle leaves CurStand unchanged.
            if (positionStand == Position.Left)
                GameAttribute.gameAttribute.CurStand = LEFTSTAND;
            else if (positionStand == Position.Right)
                GameAttribute.gameAttribute.CurStand = RIGHTSTAND;

            //To control, the gameobject already calling start function
            if (!GameAttribute.gameAttribute.pause && GameAttribute.gameAttribute.isPlaying && GameScreen.instance.loadingComplete)
            {
                // The intros come first: the camera flies doIntro1's paths 0 to 3 in turn, then
                // doIntro2 hands it to CameraFollow. The hero waits, as the intros use its turn
                // fields. A revive skips both (Controller.Reset).
                if (GameAttribute.gameAttribute.intro1Start)
                {
                    doIntro1();
                    if (doIntro1Done)
                    {
                        doIntro1Done = false;
                        doIntro1Init = true;
                        // Path index after each finished intro path: 0 → 1 → 2 → 3 → 0. The wrap
                        // to 0 ends intro 1 and leaves turnPathCnt at 0, which is the case
                        // doIntro2 expects.
                        turnPathCnt = (turnPathCnt + 1) % 4;
                        GameAttribute.gameAttribute.intro1Start = turnPathCnt > 0;
                    }
                }
                else if (GameAttribute.gameAttribute.intro2Start)
                {
                    doIntro2();
                    // Intro 2 runs until doIntro2 reports it is done, and then movement begins on
                    // the next frame.
                    GameAttribute.gameAttribute.intro2Start = !doIntro2Done;
                }
                else if (finalStrip)
                {
                    // Camera following is switched on every frame here, in case the intros were
                    // skipped.
                    startCameraFollow = true;
                    CheckLaneStraight();
                    MoveForward ();
                
                }
                else
                {
                if (turnCol == false)
                {
                        if (keyInput == true)
                            KeyInput();

                        // A left click sets the lane directly, counts a swap for missions only if
                        // the lane actually changes, and hops unless the hero is flying.
                        if(leftButClick)
                        {
                            leftButClick = false;
                            if (positionStand != Position.Left) missions.instance.swapCnt++;
                            positionStand = Position.Left;
                            if (flyingEnable == false)
                            {
                                directInput = DirectionInput.Up;
                                jumpAnim();
                            }
                            activeInput = false;
                        }else if (rightButClick)
                        {
                            rightButClick = false;
                            if (positionStand != Position.Right) missions.instance.swapCnt++;
                            positionStand = Position.Right;
                            if (flyingEnable == false)
                            {
                                directInput = DirectionInput.Up;
                                jumpAnim();
                            }
                            activeInput = false;
                        }else if(upButClick)
                        {
                            upButClick = false;
                            directInput = DirectionInput.Up;
                            jumpAnim();
                        }
                        else if (activeInput == true)
                        {
                            // Taps are read only while playing and with no button press in
                            // progress.
                            if (buttonPress == false && isPlaying == true)
                            {
                                DirectionAngleInput();
                            }
                        }
                        else if (!Input.GetMouseButton(0) && mouseClick && leftRightMove == false 
                            && autoSwapActivate == false && autoJumpActivate == false
                            && flyingEnable == false || animationControll.instance.currentState(Death))
                        {
                            // After a released tap, an airborne hero falls 1.5 times faster than
                            // plain gravity. This branch also runs on every frame while the death
                            // animation is playing.
                            if (!characterController.isGrounded)
                            {
                                moveDir.y -= gravity * Time.deltaTime * 1.5f;
                            }
                            buttonPress = false;
                        }
                        // Swipes are read after the tap check, so the press that starts a swipe
                        // (a tap, which jumps) arms activeInput again for the swipe's move.
                        if (touchInput == true)
                            TouchInput();
						// Only the three running states move the hero here; turn states are
						// handled in the turnCol branch.
						if (moveStyle == MOVING_STRAIGHT)
						{
                            CheckLaneStraight();
							MoveForward ();
						}else if (moveStyle == MOVING_LEFT)
						{
                            CheckLaneLeft();
                            MoveForward ();
						}else if (moveStyle == MOVING_RIGHT)
						{
                            CheckLaneRight();
							MoveForward ();
						}
                }
                else
                {
                        // Walks the right-turn curve until its estimated length is reached; on the
                        // following frame the exit branch rebuilds lanes for the new heading.
                        if (moveStyle == TURNING_RIGHT)
						{
                            if(curMoveDist < totMoveDist )
                            {
                                TurningRight();
                                
                            }else{
                               
                                if (preMoveStyle == MOVING_STRAIGHT)
                                {                              
                                    // After a right turn from straight, the hero faces +x (yaw
                                    // 90), so its left is +z. For example, with pointC.z = 50 the
                                    // middle lane is 50, left 52.1 and right 47.9.
                                    posMiddleRef = pointC.z;
                                    posLeftRef = pointC.z + refOff;
                                    posRightRef = pointC.z - refOff;
                                    // The hero is snapped to the middle line but marked as in the
                                    // right lane, so CheckLaneRight then slides it over to
                                    // posRightRef.
                                    positionStand = Position.Right;
                                    tmpPos = transform.position;
                                    tmpPos.z = posMiddleRef;
                                    transform.position = tmpPos;
                                    tmpPos = transform.eulerAngles;
                                    tmpPos.y = 90;
                                    transform.eulerAngles = tmpPos;

                                    tmpPos = CameraFollow.instace.transform.position;
                                    tmpPos.z = posMiddleRef;
                                    CameraFollow.instace.transform.position = tmpPos;
                                    tmpPos = CameraFollow.instace.transform.eulerAngles;
                                    tmpPos.y = 90;
                                    CameraFollow.instace.transform.eulerAngles = tmpPos;
                             
                                    // Clears any direction or armed press so a swipe started
                                    // during the turn does not act on the new heading.
                                    resetInput();
                                    moveStyle = MOVING_RIGHT;
                                    CheckLaneRight();
                                    MoveForward();

                                    turnCol = false;
                                }
                                else if (preMoveStyle == MOVING_LEFT)
                                {
                                    // A right turn while running along -x returns the hero to the
                                    // straight heading along +z, with lanes on x again.
                                    posMiddleRef = pointC.x;
                                    posLeftRef = pointC.x - refOff;
                                    posRightRef = pointC.x + refOff;
                                    positionStand = Position.Right;
                                    tmpPos = transform.position;
                                    tmpPos.x = posMiddleRef;
                                    transform.position = tmpPos;
                                    tmpPos = transform.eulerAngles;
                                    tmpPos.y = 0;
                                    transform.eulerAngles = tmpPos;

                                    tmpPos = CameraFollow.instace.transform.position;
                                    tmpPos.x = posMiddleRef;
                                    CameraFollow.instace.transform.position = tmpPos;
                                    tmpPos = CameraFollow.instace.transform.eulerAngles;
                                    tmpPos.y = 0;
                                    CameraFollow.instace.transform.eulerAngles = tmpPos;

                                    resetInput();
                                    moveStyle = MOVING_STRAIGHT;
                                    CheckLaneStraight();
                                    MoveForward();

                                    turnCol = false;
                                }
                                
                            }
						}else if(moveStyle == TURNING_LEFT)
						{
                            if (curMoveDist < totMoveDist)
                            {
                                TurningLeft();

                            }
                            else
                            {
                                if (preMoveStyle == MOVING_STRAIGHT)
                                {
                                    // After a left turn from straight, the hero faces -x (yaw
                                    // 270), so its left is -z and the lane offsets swap sign
                                    // compared with the right turn.
                                    posMiddleRef = pointC.z;
                                    posLeftRef = pointC.z - refOff;
                                    posRightRef = pointC.z + refOff;
                                    positionStand = Position.Right;
                                    tmpPos = transform.position;
                                    tmpPos.z = posMiddleRef;
                                    transform.position = tmpPos;
                                    tmpPos = transform.eulerAngles;
                                    tmpPos.y = 270;
                                    transform.eulerAngles = tmpPos;

                                    tmpPos = CameraFollow.instace.transform.position;
                                    tmpPos.z = posMiddleRef;
                                    CameraFollow.instace.transform.position = tmpPos;
                                    tmpPos = CameraFollow.instace.transform.eulerAngles;
                                    tmpPos.y = 270;
                                    CameraFollow.instace.transform.eulerAngles = tmpPos;
                                    resetInput();
                                    moveStyle = MOVING_LEFT;
                                    CheckLaneLeft();
                                    MoveForward();

                                    turnCol = false;

                                }
                                else if (preMoveStyle == MOVING_RIGHT)
                                {
                                    // A left turn while running along +x returns the hero to the
                                    // straight heading along +z.
                                    posMiddleRef = pointC.x;
                                    posLeftRef = pointC.x - refOff;
                                    posRightRef = pointC.x + refOff;
                                    positionStand = Position.Right;
                                    tmpPos = transform.position;
                                    tmpPos.x = posMiddleRef;
                                    transform.position = tmpPos;
                                    tmpPos = transform.eulerAngles;
                                    tmpPos.y = 0;
                                    transform.eulerAngles = tmpPos;

                                    tmpPos = CameraFollow.instace.transform.position;
                                    tmpPos.x = posMiddleRef;
                                    CameraFollow.instace.transform.position = tmpPos;
                                    tmpPos = CameraFollow.instace.transform.eulerAngles;
                                    tmpPos.y = 0;
                                    CameraFollow.instace.transform.eulerAngles = tmpPos;
                                    resetInput();
                                    moveStyle = MOVING_STRAIGHT;
                                    CheckLaneStraight();
                                    MoveForward();

                                    turnCol = false;
                                
                                }
                            
                            }
						}else if (moveStyle == FULL_RIGHT)
						{
                            // A full turn walks three curve segments; each finished segment resets
                            // the curve length and sets firstTurnCol so that the next call builds
                            // segment turnPathCnt + 1.
                            if (turnPathCnt < 3)
                            {
                                if (curMoveDist < totMoveDist)
                                {
                                    TurningRight();
                                }
                                else
                                {
                                    curMoveDist = 0;
                                    totMoveDist = 9;
                                    firstTurnCol = true;
                                    turnPathCnt++;
                                }
                            }
                            else
                            {
                                if (preMoveStyle == MOVING_STRAIGHT)
                                {
                                    // The full right turn ends heading back along -x, so the hero
                                    // leaves it in MOVING_LEFT, with lanes 1.8 to either side of
                                    // pointC.z and the middle lane chosen.
                                    posMiddleRef = pointC.z;
                                    posLeftRef = pointC.z - 1.8f;
                                    posRightRef = pointC.z + 1.8f;
                                    positionStand = Position.Middle;
                                    tmpPos = transform.position;
                                    tmpPos.z = posMiddleRef;
                                    transform.position = tmpPos;

                                    turnCol = false;
                                    moveStyle = MOVING_LEFT;
                                    CheckLaneLeft();
                                    MoveForward();
                                }
                            }
                        }
                        else if (moveStyle == FULL_LEFT)
						{
                            if (turnPathCnt < 3)
                            {
                                if (curMoveDist < totMoveDist)
                                {
                                    TurningLeft();
                                }
                                else
                                {
                                    curMoveDist = 0;
                                    totMoveDist = 9;
                                    firstTurnCol = true;
                                    turnPathCnt++;
                                }
                            }
                            else
                            {
                                if (preMoveStyle == MOVING_STRAIGHT)
                                {
                                    // The full left turn ends heading along +x, so the hero leaves
                                    // it in MOVING_RIGHT, with lanes refOff to either side of
                                    // pointC.z.
                                    posMiddleRef = pointC.z;
                                    posLeftRef = pointC.z + refOff;
                                    posRightRef = pointC.z - refOff;
                                    positionStand = Position.Middle;
                                    tmpPos = transform.position;
                                    tmpPos.z = posMiddleRef;
                                    transform.position = tmpPos;

                                    turnCol = false;
                                    moveStyle = MOVING_RIGHT;
                                    CheckLaneRight();
                                    MoveForward();
                                }
                            }
                        }
                        else if (moveStyle == STURNING_LEFT)
						{
                            if (curMoveDist < totMoveDist)
                            {
                                TurningLeft();
                            }
                            else
                            {
                                // The segment count rises when a curve ends. With maxTurnPathCnt
                                // 2, segments 0 and 1 are walked, and the second end brings the
                                // count to 2, which exits.
                                turnPathCnt++;
                                if (turnPathCnt < maxTurnPathCnt)
                                {
                                    curMoveDist = 0;
                                    totMoveDist = 9;
                                    firstTurnCol = true;
                                    // The next segment starts in the same frame, so the hero does
                                    // not stand still for a frame between curves.
                                    TurningLeft();
                                }
                                else
                                {
                                    if (preMoveStyle == MOVING_STRAIGHT)
                                    {                                        
                                        // S turns to the left end heading straight again, centred
                                        // in a middle lane built on pointC.x.
                                        posMiddleRef = pointC.x;
                                        posLeftRef = pointC.x - refOff;
                                        posRightRef = pointC.x + refOff;
                                        positionStand = Position.Middle;
                                        tmpPos = transform.position;
                                        tmpPos.x = posMiddleRef;
                                        transform.position = tmpPos;
                                        tmpPos = transform.eulerAngles;
                                        tmpPos.y = 0;
                                        transform.eulerAngles = tmpPos;

                                        tmpPos = CameraFollow.instace.transform.position;
                                        tmpPos.x = posMiddleRef;
                                        CameraFollow.instace.transform.position = tmpPos;
                                        tmpPos = CameraFollow.instace.transform.eulerAngles;
                                        tmpPos.y = 0;
                                        CameraFollow.instace.transform.eulerAngles = tmpPos;
                                        resetInput();
                                        moveStyle = MOVING_STRAIGHT;
                                        CheckLaneStraight();
                                        MoveForward();

                                        turnCol = false;
                                    }
                                }
                            }
						}
                        else if (moveStyle==STURNING_RIGHT)
						{
                            if (curMoveDist < totMoveDist)
                            {
                                TurningRight();
                            }
                            else
                            {
                                turnPathCnt++;
                                // Same segment stepping as STURNING_LEFT, with the next curve
                                // started in the same frame.
                                if (turnPathCnt < maxTurnPathCnt)
                                {
                                    curMoveDist = 0;
                                    totMoveDist = 9;
                                    firstTurnCol = true;
                                    TurningRight();

                                }
                                else
                                {
                                    if (preMoveStyle == MOVING_STRAIGHT)
                                    {
                                        // YLngRtHalf's third segment ends heading toward -x, so it
                                        // leaves the hero in MOVING_LEFT with lanes on z. Every
                                        // other right S turn ends heading straight along +z.
                                        if (turnType == TurnType.YLngRtHalf)
                                        {
                                            print("SR to LT");
                                            posMiddleRef = pointC.z;
                                            posLeftRef = pointC.z - refOff;
                                            posRightRef = pointC.z + refOff;
                                            positionStand = Position.Middle;

                                            tmpPos = transform.position;
                                            tmpPos.z = posMiddleRef;
                                            transform.position = tmpPos;
                                            tmpPos = transform.eulerAngles;
                                            tmpPos.y = 270;
                                            transform.eulerAngles = tmpPos;

                                            tmpPos = CameraFollow.instace.transform.position;
                                            tmpPos.z = posMiddleRef;
                                            CameraFollow.instace.transform.position = tmpPos;
                                            tmpPos = CameraFollow.instace.transform.eulerAngles;
                                            tmpPos.y = 270;
                                            CameraFollow.instace.transform.eulerAngles = tmpPos;

                                            resetInput();
                                            moveStyle = MOVING_LEFT;
                                            CheckLaneLeft();
                                            MoveForward();
                                            turnCol = false;

                                            print("posLeftRef=" + posLeftRef + ", posMiddleRef=" + posMiddleRef + ", posRightRef=" + posRightRef);
                                        }
                                        else
                                        {

                                            print("SR to ST");
                                            posMiddleRef = pointC.x;
                                            posLeftRef = pointC.x - refOff;
                                            posRightRef = pointC.x + refOff;
                                            positionStand = Position.Middle;

                                            tmpPos = transform.position;
                                            tmpPos.x = posMiddleRef;
                                            transform.position = tmpPos;
                                            tmpPos = transform.eulerAngles;
                                            tmpPos.y = 0;
                                            transform.eulerAngles = tmpPos;

                                            tmpPos = CameraFollow.instace.transform.position;
                                            tmpPos.x = posMiddleRef;
                                            CameraFollow.instace.transform.position = tmpPos;
                                            tmpPos = CameraFollow.instace.transform.eulerAngles;
                                            tmpPos.y = 0;
                                            CameraFollow.instace.transform.eulerAngles = tmpPos;

                                            resetInput();
                                            moveStyle = MOVING_STRAIGHT;
                                            CheckLaneStraight();
                                            MoveForward();
                                            turnCol = false;

                                            print("posLeftRef=" + posLeftRef + ", posMiddleRef=" + posMiddleRef + ", posRightRef=" + posRightRef);
                                        }
                                    }
                                }
                            }
						}
                        }
                     }
            }
			// One pass per frame.
			yield return 0;
		}
		
		// MoveBack is started and GameOver is called at once, without waiting for the slide to
		// finish.
		StartCoroutine("MoveBack");
		GameControl.gc.GameOver ();

	}
	

	 /// <summary>
	 /// Flies the camera along the intro path chosen by turnPathCnt. On the first call of each path
	 /// it builds a quadratic Bezier and places the camera at p0. Each frame it moves the camera by
	 /// part of the curve step, clamps each axis once it reaches p2, and sets doIntro1Done when all
	 /// three axes are close.
	 /// </summary>
	 void doIntro1()
	 {
		 if(doIntro1Init)
		 {
			if(turnPathCnt == 0)
			{
		 	p0 = new Vector3 (43, 43, -10);
		 	fp = new Vector3 (30, 35, -30);
		 	p2 = new Vector3 (10, 15, -60);
			}else if(turnPathCnt == 1)
			{
				p0 = new Vector3 (10, 15, -60);
		 		fp = new Vector3 (7.5f, 15, -75);
		 		p2 = new Vector3 (0, 15, -100);
			}else if (turnPathCnt == 2)
			{
				p0 = new Vector3 (0, 15, -71);
		 		fp = new Vector3 (-4, 15, -73);
		 		p2 = new Vector3 (-9, 15, -75);
			}else if (turnPathCnt == 3)
			{
				p0 = new Vector3(-9, 15, -90);
				 fp = new Vector3(-5, 15, -90);
				 p2 = new Vector3(0, 15, -90);
			}
			 doIntro1Init = false;
			 // The same midpoint rule as the turns. For path 0, with p0 (43,43,-10), fp
			 // (30,35,-30) and p2 (10,15,-60), p1 = (33.5, 41, -25).
			 p1.x = 2 * fp.x - p0.x / 2 - p2.x / 2;
			 p1.y =  2 * fp.y - p0.y / 2 - p2.y / 2;
			 p1.z = 2 * fp.z - p0.z / 2 - p2.z / 2;
			
			 // Length estimate of twice the distance from start to midpoint; for path 0 that is 2
			 // × √633 ≈ 50.3.
			 float totDist = 2 * (fp - p0).magnitude;
			 
			 pointC = turnTransPos + p2;
			 pointC.y = turnTransPos.y;
			 
			 curMoveDist = 0;
			 totMoveDist = totDist;
			 
			 CameraFollow.instace.transform.position = p0;
			 CameraFollow.instace.transform.LookAt (transform.position);
			 
			 speedMove = 20;
			 posCamera = CameraFollow.instace.transform.position;

			// These flags record on which side of p2 the camera starts, per axis, so each
			// distQuery below stays positive until the camera reaches or passes p2 on that axis.
			if (posCamera.x >= p2.x) {
				xdir = true;
			} else {
				xdir = false;
			}

			if (posCamera.y >= p2.y) {
				ydir = true;
			} else {
				ydir = false;
			}

			if (posCamera.z >= p2.z) {
				zdir = true;
			} else {
				zdir = false;
			}
		 }
	
		// t keeps rising past 1 if the camera has not arrived yet, so the curve extrapolates
		// beyond p2 while the clamps below hold each axis that has reached it.
		curMoveDist +=  speedMove * Time.deltaTime ;

		float movVal = curMoveDist / totMoveDist;
		
		Vector3 curPos =  CalculateBezierPoint(p0, p1, p2, movVal);
		
		futMoveDist = curMoveDist + speedMove* Time.deltaTime;
		float futVal = futMoveDist / totMoveDist;
		
		Vector3 futPos = CalculateBezierPoint (p0, p1, p2,futVal);

		turnDelta = futPos - curPos;
		turnDir = turnDelta.normalized;
		Quaternion targetRotation = Quaternion.LookRotation(turnDir);
		moveDir.z = 0;
		moveDir.y = 0;
		moveDir.x = 0;
		moveDir += turnDelta;

		posCamera = CameraFollow.instace.transform.position;
		Vector3 distQuery;


        if (xdir)
        {
            distQuery.x = posCamera.x - p2.x;
        }
        else
        {
            distQuery.x = p2.x - posCamera.x;
        }
        if (ydir)
        {
            distQuery.y = posCamera.y - p2.y;
        }
        else
        {
            distQuery.y = p2.y - posCamera.y;
        }
        if (zdir)
        {
            distQuery.z = posCamera.z - p2.z;
        }
        else
        {
            distQuery.z = p2.z - posCamera.z;
        }


        if (distQuery.x <= 0)
        {
            posCamera.x = p2.x;
        }
        else
        {
            // Lerp from a to a + d moves by d × t. At 60 fps t = 20/60 ≈ 0.33, so the camera moves
            // about a third of the curve's step each frame and lags the curve parameter.
            posCamera.x = Mathf.Lerp(posCamera.x, posCamera.x + moveDir.x, speedMove * Time.deltaTime);
        }

        if (distQuery.y <= 0)
        {
            posCamera.y = p2.y;
        }
        else
        {
            posCamera.y = Mathf.Lerp(posCamera.y, posCamera.y + moveDir.y, speedMove * Time.deltaTime);
        }

        if (distQuery.z <= 0)
        {
            posCamera.z = p2.z;
        }
        else
        {
            posCamera.z = Mathf.Lerp(posCamera.z, posCamera.z + moveDir.z, speedMove * Time.deltaTime);
        }

        // Done when the camera is within 1 unit of p2 on x and y and within 0.2 on z, or past it
        // on any of these axes.
        if(distQuery.x < 1 && distQuery.y < 1 && distQuery.z < 0.2)
        {
            doIntro1Done = true;
        }

        CameraFollow.instace.transform.position = posCamera;
		CameraFollow.instace.transform.rotation = targetRotation;
		// The final camera orientation comes from LookAt at the hero.
		CameraFollow.instace.transform.LookAt(transform.position);
		
	}

	/// <summary>
	/// Holds the camera near its last intro-1 position for 0.75 s and then hands it to CameraFollow
	/// and swaps the intro music for the background music.
	/// </summary>
	void doIntro2()
	{
		if(doIntro2Init && turnPathCnt == 0)
		{
			//init camera position to front of hero
            Vector3 camStart = CameraFollow.instace.transform.position;
        

            // The x position is re-rolled within ±0.5 of posCamera.x on each frame, a jitter
            // around where intro 1 left the camera.
            camStart.x = posCamera.x + Random.Range(-0.5f, 0.5f);
			CameraFollow.instace.transform.position = camStart;
			CameraFollow.instace.transform.LookAt (transform.position);
			
            // smoothDeltaTime smooths frame-time spikes, so a single slow frame cannot end the
            // 0.75 s early.
            tmcount += 1.0f * Time.smoothDeltaTime;

			if(tmcount > 0.75f)
			{
				doIntro2Done = true;
                startCameraFollow = true;
                SoundManager.instance.grandIntro.Stop();
                SoundManager.instance.bgmSound.Play();
            }
        }else if(turnPathCnt == 1)
        {
            // Reached only when turnPathCnt is 1; intro 2 then ends once the hero passes z = -50.
            Vector3 char_Pos = transform.position;
           
            if (char_Pos.z > -50)
            {
                doIntro2Done = true;
            }
        }
    }

	/// <summary>
	/// Moves the hero one frame along a right-turn curve. On the first call of a segment it builds
	/// the curve and pointC from preMoveStyle, turnType and turnPathCnt; each call then advances
	/// along the curve, faces the hero along the step and moves it by that step plus gravity.
	/// </summary>
	void TurningRight()
	{
           		
		if(firstTurnCol)
		{
            p1 = new Vector3(0, 0, 0);
            poff = new Vector3(0, 0, 0);
			if(preMoveStyle==MOVING_STRAIGHT)
			{
				// For this curve, p1 = (0.5, 0, 2.5) and the length estimate is 2 × √5 ≈ 4.47; at
				// speed 8 and 60 fps it takes about 34 frames.
				if(turnType == TurnType.RtTurn || turnType == TurnType.LtRtTurn)
				{
				     p0 = new Vector3 (0, 0, 0);
				     fp = new Vector3 (1, 0, 2);
				     p2 = new Vector3 (3, 0, 3);
                     poff.z = -3;
                }
                else if (turnType == TurnType.RtLngTurn || turnType == TurnType.LtRtLngTurn)
				{
			         	 p0 = new Vector3 (0, 0, 0);
			         	 fp = new Vector3 (2.75f, 0, 8.25f);
                    p2 = new Vector3 (11, 0, 11);
                    if (turnType == TurnType.RtLngTurn)
                    {
                        poff.z = -8;
                    }
                    else
                    {
                        poff.z = -9;
                    }
                }
                else if (turnType == TurnType.FullRtTurn)
                {
                    // A full right turn is three arcs around a centre at local (7, 0, 0): the hero
                    // goes out to (7,7), across to (14,0) and back to (7,-7).
                    if(turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(2, 0, 5);
                        p2 = new Vector3(7, 0, 7);
                    }else if(turnPathCnt == 1)
                    {
                        p0 = new Vector3(7, 0, 7);
                        fp = new Vector3(12, 0, 5);
                        p2 = new Vector3(14, 0, 0);
                    }
                    else if (turnPathCnt == 2)
                    {
                        p0 = new Vector3(14, 0, 0);
                        fp = new Vector3(12, 0, -5);
                        p2 = new Vector3(7, 0, -7);
                    }

                    poff.z = 7;
                }
                else if(turnType == TurnType.YRt)
                {
                    p0 = new Vector3(0, 0, 0);
                    fp = new Vector3(4.7f, 0, 5);
                    p2 = new Vector3(6.2f, 0, 10);
                    poff.x = 1.8f;

                    print("YRt");
                }
                else if(turnType == TurnType.SRt)
                {
                    if(turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(1, 0, 1.8f);
                        p2 = new Vector3(4, 0, 4);
                    }else if(turnPathCnt == 1)
                    {
                        p0 = new Vector3(4, 0, 4);
                        fp = new Vector3(7, 0, 6);
                        p2 = new Vector3(8, 0, 8);
                    }
                }
                else if(turnType == TurnType.YLngLtRt)
                {

                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(2.75f, 0, 8.25f);
                        p2 = new Vector3(11, 0, 11);
                    }
                    else
                    {
                        p0 = new Vector3(11, 0, 11);
                        fp = new Vector3(19.25f - yLngTurnOff, 0, 13.75f);
                        p2 = new Vector3(22 - yLngTurnOff, 0, 22);
                    }

                    // For YLngLtRt, the lane offset bends the second segment's end sideways by
                    // yLngTurnOff.
                    poff.x = yLngTurnOff;
                    print("YLngLtRt");
                }
                else if (turnType == TurnType.YLngRtFull)
                {
                    if(turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(2.75f, 0, 8.25f);
                        p2 = new Vector3(11, 0, 11);
                    }else if(turnPathCnt == 1)
                    {
                        p0 = new Vector3(11, 0, 11);
                        fp = new Vector3(19.25f + yLngTurnOff, 0, 13.75f);
                        p2 = new Vector3(22 + yLngTurnOff, 0, 22);
                    }else if(turnPathCnt == 2)
                    {
                        p0 = new Vector3(22 + yLngTurnOff, 0, 22);
                        fp = new Vector3(19.25f + yLngTurnOff, 0, 30.25f);
                        p2 = new Vector3(11 + yLngTurnOff, 0, 33);
                    }else
                    {
                        // Any segment index of 3 or more takes the fourth YLngRtFull arc, which
                        // ends back on the original line shifted by yLngTurnOff.
                        p0 = new Vector3(11 + yLngTurnOff, 0, 33);
                        fp = new Vector3(2.75f + yLngTurnOff, 0, 35.75f);
                        p2 = new Vector3(0 + yLngTurnOff, 0, 44);
                    }

                    poff.x = -yLngTurnOff;
                    print("YLngLtRt Path=" + turnPathCnt);
                }
                else if (turnType == TurnType.YLngRtHalf)
                {
                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(2.75f, 0, 8.25f);
                        p2 = new Vector3(11, 0, 11);
                    }
                    else if (turnPathCnt == 1)
                    {
                        p0 = new Vector3(11, 0, 11);
                        fp = new Vector3(19.25f + yLngTurnOff, 0, 13.75f);
                        p2 = new Vector3(22 + yLngTurnOff, 0, 22);
                    }
                    else if (turnPathCnt == 2)
                    {
                        p0 = new Vector3(22 + yLngTurnOff, 0, 22);
                        fp = new Vector3(19.25f + yLngTurnOff, 0, 30.25f);
                        p2 = new Vector3(11 + yLngTurnOff, 0, 33);
                    }                    

                    poff.z = -8;
                    print("YLngLtRt Path=" + turnPathCnt);
                }
                else if(turnType == TurnType.SLtRt)
                {
                    // SLtRt starts 1.8 to the side of the turn origin, and pointC is pulled back
                    // by refOff below to match.
                    if(turnPathCnt == 0)
                    {
                        p0 = new Vector3(1.8f, 0, 0);
                        fp = new Vector3(2.5f, 0, 2.5f);
                        p2 = new Vector3(4, 0, 4);
                    }else if(turnPathCnt == 1)
                    {
                        p0 = new Vector3(4, 0, 4);
                        fp = new Vector3(7, 0, 6);
                        p2 = new Vector3(8, 0, 8);
                    }
                }
			}else if(preMoveStyle==MOVING_LEFT)
			{
                if (turnType == TurnType.RtTurn || turnType == TurnType.LtRtTurn)
                {
			           p0 = new Vector3 (0, 0, 0);
			           fp = new Vector3 (-2, 0, 1);
			           p2 = new Vector3 (-3, 0, 3);
                    poff.x = 3;
                }
                else if (turnType == TurnType.RtLngTurn || turnType == TurnType.LtRtLngTurn)
                {
			         	 p0 = new Vector3 (0, 0, 0);
			         	 fp = new Vector3 (-8.25f, 0, 2.75f);
			         	 p2 = new Vector3 (-11, 0, 11);
                    poff.x = 8;
                }					
			}
			
			// The curve is built once per segment; the following calls only advance along it.
			firstTurnCol = false;
			
			p1.x = 2 * fp.x - p0.x / 2 - p2.x / 2;
			p1.y = 0;
			p1.z = 2 * fp.z - p0.z / 2 - p2.z / 2;
			
			// Twice the start-to-midpoint distance approximates the arc length that curMoveDist is
			// compared against.
			float transDist = 2 * (fp - p0).magnitude;
			
		 	 // pointC uses the trigger's position rather than the hero's, so the lanes after the
		 	 // turn line up with the track piece even if the hero entered off-centre.
		 	 pointC = turnTransPos + poff + p2;
	    
	   		 pointC.y = turnTransPos.y;

            if (turnType == TurnType.SLtRt)
            {
                pointC.x = pointC.x - refOff;
            }
			 
			 curMoveDist = 0;
			 totMoveDist = transDist;
		}
	
		// curMoveDist / totMoveDist is the Bezier parameter t, so each frame advances t by
		// speedMove × deltaTime / length; for a length of 4.47 at speed 8 and 60 fps, about 0.03.
		curMoveDist +=  speedMove * Time.deltaTime ;
	
	  float movVal = curMoveDist / totMoveDist;
	
	  Vector3 curPos =  CalculateBezierPoint(p0, p1, p2, movVal);
	
	  // Evaluating one step ahead gives this frame's displacement along the curve, rather than
	  // placing the hero at a curve point.
	  futMoveDist = curMoveDist + speedMove* Time.deltaTime;
	  float futVal = futMoveDist / totMoveDist;
	
	  Vector3 futPos = CalculateBezierPoint (p0, p1, p2,futVal);
	
	  turnDelta = futPos - curPos;
	  turnDir = turnDelta.normalized;
	  // Vertical parts are zeroed so the hero stays upright and gravity alone controls height.
	  turnDir.y = 0;
	  turnDelta.y = 0;
	  Quaternion targetRotation = Quaternion.LookRotation(turnDir);
	  // x and z are replaced by the curve step, while y keeps its accumulated fall speed.
	  moveDir.z = 0;
	  moveDir.x = 0;
	  moveDir += turnDelta;

        if (!flyingEnable)
        {
            moveDir.y -= gravity * Time.deltaTime;
        }
        transform.rotation = targetRotation;
        // Unlike MoveForward, moveDir is passed without deltaTime: its x and z already hold this
        // frame's curve step, and its y also goes in unscaled.
        characterController.Move(moveDir);

        characterController.transform.LookAt(transform.position);

    }
	
    /// <summary>
    /// Mirror of TurningRight for left turns: it builds the segment's curve and pointC once, then
    /// steps the hero along it each frame with gravity.
    /// </summary>
    void TurningLeft()
    {        
		if( firstTurnCol)
		{
            p1 = new Vector3(0, 0, 0);
            poff = new Vector3(0, 0, 0);
			if(preMoveStyle==MOVING_STRAIGHT)
			{
                if (turnType == TurnType.LtTurn || turnType == TurnType.LtRtTurn)
                {
				     p0 = new Vector3 (0, 0, 0);
				     fp = new Vector3 (-1, 0, 2);
				     p2 = new Vector3 (-3, 0, 3);
                    poff.z = -3;
                }
                else if (turnType == TurnType.LtLngTurn || turnType == TurnType.LtRtLngTurn)
				{
			         	 p0 = new Vector3 (0, 0, 0);
				     	 fp = new Vector3 (-2.75f, 0, 8.25f);
			         	 p2 = new Vector3 (-11, 0, 11);
                    if (turnType == TurnType.LtLngTurn)
                        poff.z = -11;
                    else
                        poff.z = -9;
                }
                else if (turnType == TurnType.FullLtTurn)
                {
                    // The full left turn mirrors the right one, three arcs around a centre at
                    // local (-7, 0, 0).
                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(-2, 0, 5);
                        p2 = new Vector3(-7, 0, 7);
                    }
                    else if (turnPathCnt == 1)
                    {
                        p0 = new Vector3(-7, 0, 7);
                        fp = new Vector3(-12, 0, 5);
                        p2 = new Vector3(-14, 0, 0);
                    }
                    else if (turnPathCnt == 2)
                    {
                        p0 = new Vector3(-14, 0, 0);
                        fp = new Vector3(-12, 0, -5);
                        p2 = new Vector3(-7, 0, -7);
                    }

                    poff.z = 7;
                }
                else if (turnType == TurnType.YLngLtRt)
                {

                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(-2.75f, 0, 8.25f);
                        p2 = new Vector3(-11, 0, 11);
                    }
                    else
                    {
                        p0 = new Vector3(-11, 0, 11);
                        fp = new Vector3(-19.25f + yLngTurnOff, 0, 13.75f);
                        p2 = new Vector3(-22 + yLngTurnOff, 0, 22);
                    }

                    poff.x = -yLngTurnOff;
                }
                else if (turnType == TurnType.YLt)
                {
                    // The second YLt segment is a short straight run of 2 units along z after the
                    // diagonal.
                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(-3.125f, 0, 5);
                        p2 = new Vector3(-6.25f, 0, 10);
                    }
                    else
                    {
                        p0 = new Vector3(-6.25f, 0, 10);
                        fp = new Vector3(-6.25f, 0, 11);
                        p2 = new Vector3(-6.25f, 0, 12);
                    }

                    poff.x = -refOff;
                    print("YLt");
                }
                else if (turnType == TurnType.SLt)
                {
                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(0, 0, 0);
                        fp = new Vector3(-1, 0, 1.8f);
                        p2 = new Vector3(-4, 0, 4);
                    }
                    else if (turnPathCnt == 1)
                    {
                        p0 = new Vector3(-4, 0, 4);
                        fp = new Vector3(-7, 0, 6);
                        p2 = new Vector3(-8, 0, 8);
                    }
                }
                else if (turnType == TurnType.SLtRt)
                {
                    if (turnPathCnt == 0)
                    {
                        p0 = new Vector3(-1.8f, 0, 0);
                        fp = new Vector3(-2.5f, 0, 2.5f);
                        p2 = new Vector3(-4, 0, 4);
                    }
                    else if (turnPathCnt == 1)
                    {
                        p0 = new Vector3(-4, 0, 4);
                        fp = new Vector3(-7, 0, 6);
                        p2 = new Vector3(-8, 0, 8);
                    }
                }
			}else if(preMoveStyle==MOVING_RIGHT)
			{
                if (turnType == TurnType.LtTurn || turnType == TurnType.LtRtTurn)
                {
			           p0 = new Vector3 (0, 0, 0);
			           fp = new Vector3 (2, 0, 1);
			           p2 = new Vector3 (3, 0, 3);
                    poff.x = -3;
                }
                else if (turnType == TurnType.LtLngTurn || turnType == TurnType.LtRtLngTurn)
                {
			         	 p0 = new Vector3 (0, 0, 0);
			         	 fp = new Vector3 (8.25f, 0, 2.75f);
			         	 p2 = new Vector3 (11, 0, 11);
                    if (turnType == TurnType.LtLngTurn)
                        poff.x = -11;
                    else
                        poff.x = -8;
                }
			}
			
			firstTurnCol = false;
			
			p1.x = 2 * fp.x - p0.x / 2 - p2.x / 2;
			p1.y = 0;
			p1.z = 2 * fp.z - p0.z / 2 - p2.z / 2;
			
			float transDist = 2 * (fp - p0).magnitude;
			
		 	 // pointC is the trigger position plus the turn-specific offset and the curve end; the
		 	 // exit branch in UpdateAction rebuilds the lanes around it.
		 	 pointC = turnTransPos + poff + p2;
	    
	   		 pointC.y = turnTransPos.y;

            // SLtRt starts 1.8 to the left, and pointC is shifted back by refOff.
            if (turnType == TurnType.SLtRt)
            {
                pointC.x = pointC.x + refOff;
            }
			 
			 curMoveDist = 0;
			 totMoveDist = transDist;
		}
	
		curMoveDist +=  speedMove * Time.deltaTime ;
	
	  float movVal = curMoveDist / totMoveDist;
	
	  Vector3 curPos =  CalculateBezierPoint(p0, p1, p2, movVal);
	
	  futMoveDist = curMoveDist + speedMove* Time.deltaTime;
	  float futVal = futMoveDist / totMoveDist;
	
	  Vector3 futPos = CalculateBezierPoint (p0, p1, p2,futVal);
	
	  turnDelta = futPos - curPos;
	  turnDir = turnDelta.normalized;
	  turnDir.y = 0;
	  turnDelta.y = 0;
	  Quaternion targetRotation = Quaternion.LookRotation(turnDir);
		// Facing is set before the move here, while TurningRight sets it after computing moveDir;
		// both apply it in the same frame.
		transform.rotation = targetRotation;
		moveDir.z = 0;
		moveDir.x = 0;
		moveDir += turnDelta;

        if (!flyingEnable)
        {
            moveDir.y -= gravity * Time.deltaTime;
        }

			characterController.Move(moveDir);
		
	
		characterController.transform.LookAt (transform.position);
	}
	/// <summary>
	/// Quadratic Bezier: (1-t)² p0 + 2t(1-t) p1 + t² p2. It gives p0 at t = 0, p2 at t = 1 and,
	/// given how p1 is built, fp at t = 0.5; t outside 0–1 extrapolates.
	/// </summary>
	public Vector3 CalculateBezierPoint (Vector3 p0, Vector3 p1, Vector3 p2, float t)
	{
	   float u = 1 - t;
	   return u * u * p0 + 2 * t * u * p1 +  t * t * p2;
	}

    /// <summary>
    /// Eases the hero 2 units back against its running direction at rate 5 × deltaTime, until it is
    /// within 0.05 of the target. Turn states match no branch and return after one frame.
    /// </summary>
    IEnumerator MoveBack()
    {
		float dist = 2;
		if (moveStyle == MOVING_STRAIGHT) {
			float z = transform.position.z - dist;				
			float y = transform.position.y;
            bool complete = false;
            
			while (!complete) {
				transform.position = Vector3.Lerp (transform.position,new Vector3(transform.position.x, y, z), 5 * Time.deltaTime);
				// The difference is signed: moving back along z it falls from 2 toward 0, and the
				// loop stops once it is below 0.05.
				if (transform.position.z - z < 0.05f) {
					complete = true;
				}
				if (!characterController.isGrounded) {
                }
                // From the second frame on, height eases toward 0.230005 along with the backward
                // slide.
                y = 0.230005f;


				yield return 0;
			}

		} else if (moveStyle == MOVING_RIGHT) {
			float x = transform.position.x - dist;
            bool complete = false;
            
            while (!complete) {
				transform.position = Vector3.Lerp (transform.position, new Vector3(x ,transform.position.y, transform.position.z), 5 * Time.deltaTime);
				if(transform.position.x - x < 0.05f)
				{
					complete = true;
				}
				
				yield return 0;
			}
			
		} else if (moveStyle == MOVING_LEFT) {
			float x = transform.position.x + dist;
            bool complete = false;
            
			while (!complete) {
				transform.position = Vector3.Lerp(transform.position, new Vector3(x, transform.position.y, transform.position.z), 5* Time.deltaTime);
				// Moving back along +x makes the difference rise from -2 toward 0, hence the
				// greater-than test.
				if(transform.position.x - x > -0.05f)
				{
					complete = true;
				}
				yield return 0;
			}

		}

		yield return 0;

    }

    /// <summary>
    /// Advances the hero one frame in its running direction: it picks the speed from the distance
    /// run, handles jump, second jump and quick landing, adds gravity, checks side bumps and makes
    /// one Move call. It does nothing while isPlaying is false.
    /// </summary>
    void MoveForward()
    {
		
		if(!isPlaying)
		{
			return;
		}
		
		if (flyingEnable) {
			speedMove = 25;
		}
		else if (GameAttribute.gameAttribute.distance >= 0 && GameAttribute.gameAttribute.distance < 100) {
			speedMove = 7.0f;

		} else if (GameAttribute.gameAttribute.distance >= 100 && GameAttribute.gameAttribute.distance < 300) {
			speedMove = 8.0f;
			
		}  else if (GameAttribute.gameAttribute.distance >= 300 && GameAttribute.gameAttribute.distance < 500) {
			speedMove = 8.5f;
			
		}else if (GameAttribute.gameAttribute.distance >= 500 && GameAttribute.gameAttribute.distance < 800) {
			speedMove = 8.5f;
		} else if (GameAttribute.gameAttribute.distance >= 800 && GameAttribute.gameAttribute.distance < 1500) {
			speedMove = 9.0f;

		} else if (GameAttribute.gameAttribute.distance >= 1500 && GameAttribute.gameAttribute.distance < 2000) {
			speedMove = 9.5f;

		} else if (GameAttribute.gameAttribute.distance >= 2000) {
			speedMove = 10.0f;
		}

		// While flying, the hero moves at 25 but GameAttribute's speed reports 15.
		if (flyingEnable)
        {
			GameAttribute.gameAttribute.speed = 15f;
		}
		else
        {
			GameAttribute.gameAttribute.speed = speedMove; 
		}

        if (characterController.isGrounded)
        {
          // Landing clears all of moveDir, fall speed included, so each jump starts from zero
          // vertical speed.
          moveDir = Vector3.zero;
          // directInput is not cleared here: it stays Up until an input reader or resetInput sets
          // it to Null, and each grounded frame with Up jumps again.
          if (directInput == DirectionInput.Up)
          {
            DeerJump();
          }
          
        }
        else
        {
			if(directInput == DirectionInput.Down)
			{
				QuickGround();
			}
			// A second jump in the air needs both Up and jumpSecond; jumpSecond is cleared at
			// once, so it fires once per airborne phase.
			if (directInput == DirectionInput.Up && jumpSecond == true)
			
			{
				JumpSeccond();
				jumpSecond = false;
			}
		}
		
			//pos moving forward
			if (moveStyle == MOVING_STRAIGHT) {
				// Only the running axis is rebuilt from speed each frame, so vertical speed
				// carries over and builds up under gravity.
				moveDir.z = 0;
				moveDir += Vector3.forward * speedMove;
					
				if (flyingEnable == false) {
					moveDir.y -=  gravity * Time.deltaTime;
				}
				
				// Side-bump checks use the collision flags from the previous Move call, since this
				// frame's Move happens below.
				CheckSideCollisionStraight ();
			} else if (moveStyle == MOVING_RIGHT) {
				moveDir.x = 0;
				moveDir += Vector3.right * speedMove;
				moveDir.z = 0;
				if (flyingEnable == false) {
					moveDir.y -= gravity * Time.deltaTime;
				}
				CheckSideCollisionRight ();
			} else if (moveStyle == MOVING_LEFT) {
				moveDir.x = 0;
				moveDir += Vector3.left * speedMove;
				moveDir.z = 0;
				if (flyingEnable == false) {
					moveDir.y -= gravity * Time.deltaTime;
				}
				CheckSideCollisionLeft ();
			}
		
		 // (moveDir + direction) × deltaTime is this frame's displacement; at speed 8 and 60 fps
		 // the hero advances about 0.13 units, plus about 0.1 sideways while sliding at 6.
		 characterController.Move ((moveDir + direction) * Time.deltaTime);
    }

    /// <summary>
    /// Reacts to a side hit while running straight: the camera shakes once, and a hero heading for
    /// the middle is sent to the lane on the side where it is. checkSideCollision then blocks
    /// repeats and key or touch input for 1 s.
    /// </summary>
    private void CheckSideCollisionStraight()
    {
        if (positionStand == Position.Right)
        {
            // Flags are compared exactly, so a hit that also touches above (Sides | Above) does
            // not count.
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                // Only a hero still short of its lane reacts, meaning it was blocked on the way
                // there; in both side lanes it keeps its lane.
                if (transform.position.x < posRightRef && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Right;
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Left)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.x > posLeftRef && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Middle)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.x < posMiddleRef && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Left;
                    checkSideCollision = true;
                }
                else if (transform.position.x > posMiddleRef && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Right;
                    checkSideCollision = true;
                }
            }
        }

        if (checkSideCollision)
        {
            countDeleyInput += Time.deltaTime;
            // The delay counts only while the flag is set, and CheckLaneStraight may clear both
            // earlier once the hero is centred.
            if (countDeleyInput >= 1)
            {
                checkSideCollision = false;
                countDeleyInput = 0;
            }
        }
    }

    /// <summary>
    /// Same side-hit check while running along +x, where lanes lie on z and left is +z. A blocked
    /// hero in either side lane falls back to the middle, and a middle-lane hero goes to the lane
    /// on its side, with a 0.05 tolerance.
    /// </summary>
    private void CheckSideCollisionRight()
    {
        if (positionStand == Position.Right)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.z > posRightRef + 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Middle;
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Left)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.z < posLeftRef - 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Middle;
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Middle)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                // Moving along +x, a z above the middle means the hero is on the left side.
                if (transform.position.z > posMiddleRef + 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Left;
                    checkSideCollision = true;
                }
                else if (transform.position.z < posMiddleRef - 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Right;
                    checkSideCollision = true;
                }
            }
        }

        if (checkSideCollision)
        {
            countDeleyInput += Time.deltaTime;
            if (countDeleyInput >= 1)
            {
                checkSideCollision = false;
                countDeleyInput = 0;
            }
        }
    }

    /// <summary>
    /// Mirror of CheckSideCollisionRight for running along -x, where left is -z.
    /// </summary>
    private void CheckSideCollisionLeft()
    {
        if (positionStand == Position.Right)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.z < posRightRef - 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Middle;
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Left)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.z > posLeftRef + 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Middle;
                    checkSideCollision = true;
                }
            }
        }

        if (positionStand == Position.Middle)
        {
            if (characterController.collisionFlags == (CollisionFlags.Sides | CollisionFlags.Below) || characterController.collisionFlags == CollisionFlags.Sides)
            {
                if (transform.position.z < posMiddleRef - 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Left;
                    checkSideCollision = true;
                }
                else if (transform.position.z > posMiddleRef + 0.05f && checkSideCollision == false)
                {
                    CameraFollow.instace.ActiveShake();
                    positionStand = Position.Right;
                    checkSideCollision = true;
                }
            }
        }

        if (checkSideCollision)
        {
            countDeleyInput += Time.deltaTime;
            if (countDeleyInput >= 1)
            {
                checkSideCollision = false;
                countDeleyInput = 0;
            }
        }
    }

    /// <summary>
    /// Pushes the hero down by three jump strengths; it does nothing while flying.
    /// </summary>
    void QuickGround()
    {
        if (flyingEnable == false)
        {
            moveDir.y -= jumpValue * 3;
        }
    }
	
	/// <summary>
	/// Adds the upward push for a jump. Under auto jump, the height comes from the last jump
	/// trigger's name; a manual jump uses jumpValue and counts toward the jump mission.
	/// </summary>
	void DeerJump() {
        if (autoJumpActivate == true)
        {
            if (jumpTriggerName == "small")
            {
                moveDir.y += 5.0f;
            }
            else if (jumpTriggerName == "medium")
            {
                moveDir.y += 7.0f;
            }
            else if (jumpTriggerName == "big")
            {
                moveDir.y += 8.0f;
            }
        }
        else
        {
            moveDir.y += jumpValue;
            missions.instance.jumpCnt++;
        }
	}
	
	/// <summary>
	/// Adds 1.15 × jumpValue to whatever vertical speed remains in the air.
	/// </summary>
	void JumpSeccond() {
		moveDir.y += jumpValue * 1.15f;
	}
	
	void TurnLeft() {
    }
	
	void TurnRight() {
	}
	
	void Dead() {
	}
	
	/// <summary>
	/// Turns on auto jump: 'jump' triggers now queue jumps, and only obstacles named "hur3" hurt.
	/// Each call starts its own timeOut by name.
	/// </summary>
	public void autoJumpActive()
	{
        autoJumpActivate = true;
        JSPar.active = true;
		StartCoroutine ("timeOut");
	}
	
	/// <summary>
	/// Turns on auto swap: 'swap' triggers swap lanes, the swap button is ignored, and obstacles
	/// named "hur3" no longer hurt.
	/// </summary>
	public void autoSwapActive()
	{
        autoSwapActivate = true;
        JSPar.active = true;

		StartCoroutine ("timeOut");
	}
	
	/// <summary>
	/// Shield makes Herofall obstacles harmless until powerUpReset clears it, which is after the
	/// countdown, the blink and a further 2 s.
	/// </summary>
	public void shieldActive()
	{
        shieldActivate = true;
        shieldPar.active = true;
		StartCoroutine ("timeOut");
	}
	
	public void FlyActive()
	{
        flyingEnable = true;
        flyingActivate = true;
        flyPar.active = true;
        // Vertical speed is replaced with 0.1, cancelling any fall, and gravity is skipped while
        // flying.
        moveDir.y = 0.1f;

        PowerUpManager.instance.HideReset();

        StartCoroutine ("timeOut");
    }

	
	IEnumerator timeOut() {					//time out for power ups: counts down, blinks the hero, then resets them
        if (flyingEnable)
            count = 5;

        print("Start ");
        countPanel.active = true;
        cntTxt.text = "" + count;

		// count and blinkCnt are fields, so every running timeOut shares them. A power-up taken
		// during another's countdown continues from the current count, except flying, which
		// restarts at 5.
		while (count > 0) 
        {
			// With count at 10, the countdown takes ten 2 s waits, about 20 s plus a frame per
			// step; flying's 5 takes about 10 s.
			yield return new WaitForSeconds(2.0f);
			count --;
			cntTxt.text = "" + count;
			yield return 0;
		}

		// Flight ends here, before the blink, but flyingActivate stays set until powerUpReset, so
		// obstacles still do no harm during the blink and the 2 s after it.
		flyingEnable = false;
        countPanel.active = false;

        // The jump/swap and shield particles go off here, while the fly particles stay until
        // powerUpReset.
        JSPar.active = false;
        shieldPar.active = false;

        // Ten cycles of 0.1 s hidden and 0.1 s shown, about 2 s of blinking.
        while (blinkCnt < 10)
        {
            yield return new WaitForSeconds(0.1f);
            Hero.gameObject.active = false;
            yield return new WaitForSeconds(0.1f);
            Hero.gameObject.active = true;
            blinkCnt++;
            yield return 0;
        }


        // After the countdown and blink, flags persist 2 s more; a shield thus lasts about 24 s
        // from pickup.
        yield return new WaitForSeconds(2.0f);

        PowerUpManager.instance.Reset ();

        blinkCnt = 0;

        powerUpReset();
	}
	
	/// <summary>
	/// Clears every power-up flag along with its particles and puts count back to 10. Reset calls
	/// it too, so flags clear even when timeOut is stopped early.
	/// </summary>
	void powerUpReset(){				//resetting the power ups
		if(autoJumpActivate == true)
		{
			autoJumpActivate = false;
			// Auto jump and auto swap share one particle object, so clearing either hides it.
			JSPar.active = false;
		}
        
        if (autoSwapActivate == true)
        {
			autoSwapActivate = false;
			JSPar.active = false;
		}
		
        if (shieldActivate == true)
        {
			shieldActivate = false;
			shieldPar.active = false;
		}
        
        if (flyingActivate == true)
        {
			flyingActivate = false;
			flyPar.active = false;
		}
		
		count = 10;
	}

	void FixedUpdate ()
    {
        heroCurZ = transform.position.z;		//storing the current z position of the player to heroCurZ 

    }
	/// <summary>
	/// Steers toward the target lane while running straight. Input can change the lane, a swap
	/// counts toward missions, and direction is set to slide the hero sideways until it reaches the
	/// lane; there it is eased onto the exact lane x.
	/// </summary>
	void CheckLaneStraight()
    {
		if (positionStand==Position.Middle) {
			
			// From the middle lane, either side can be chosen; from a side lane, only the opposite
			// side can.
			if (directInput == DirectionInput.Right) {
				if(characterController.isGrounded)
				{
					
				}
				
				positionStand = Position.Right;
				missions.instance.swapCnt++;
			} else if (directInput == DirectionInput.Left) {
				if(characterController.isGrounded)
				{
					
				}
				
				positionStand = Position.Left;
				missions.instance.swapCnt++;
			}
			
			if (transform.position.x > posMiddleRef + 0.05f) {
					// At 60 fps the Lerp factor is 500/60 ≈ 8.3, which Lerp clamps to 1, so
					// direction jumps straight to 6 units per second; only above 500 fps would it
					// blend.
					direction = Vector3.Lerp (direction, Vector3.left * 6f, Time.deltaTime * 500);
				
			} else if (transform.position.x < posMiddleRef - 0.05f) {
					direction = Vector3.Lerp (direction, Vector3.right * 6f, Time.deltaTime * 500);
				
			} else {
				// Inside the ±0.05 band, sliding stops, any side-bump lock is lifted and the hero
				// eases onto the lane centre.
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp (transform.position, new Vector3(posMiddleRef, transform.position.y, transform.position.z), 6* Time.deltaTime);
			}
		} else if (positionStand==Position.Left) {
			if (directInput == DirectionInput.Right) {
				if(characterController.isGrounded)
				{
					
				}
				
				positionStand = Position.Right;
				missions.instance.swapCnt++;
			} 
			// The slide continues until x reaches posLeftRef; with 2.1 between lanes at 6 units
			// per second, that takes about 0.35 s.
			if (transform.position.x > posLeftRef) {
					direction = Vector3.Lerp (direction, Vector3.left * 6f, Time.deltaTime * 500);
					// Marks the hero as sliding, which stops swapButControll from queueing another
					// swap until it arrives.
					leftRightMove = true;
			} else {
				leftRightMove = false;
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp (transform.position, new Vector3(posLeftRef, transform.position.y, transform.position.z), 6* Time.deltaTime);
			}
		} else if (positionStand==Position.Right) {

			if (directInput == DirectionInput.Left) {
				if(characterController.isGrounded)
				{
					
				}
				
				positionStand = Position.Left;
				missions.instance.swapCnt++;
			}
			if (transform.position.x < posRightRef) {
					direction = Vector3.Lerp(direction, Vector3.right * 6f, Time.deltaTime*500);
					leftRightMove = true;
			} else {
				direction = Vector3.zero;
				checkSideCollision = false;
				transform.position = Vector3.Lerp (transform.position, new Vector3( posRightRef, transform.position.y, transform.position.z), 6* Time.deltaTime);
				
				leftRightMove = false;
			}
		}
		
		if (directInput == DirectionInput.Down) {
			
		}
	}

	void jumpAnim()
    {
        animationControll.instance.SwitchState(Jump);
	}

	void fallingAnim()
    {
        // The death animation is not restarted while it is already playing.
        if (!animationControll.instance.currentState(Death))
        {
            animationControll.instance.SwitchState(Death);
        }
	}

    /// <summary>
    /// Queues a swap to the opposite lane, which UpdateAction applies: left goes right and right
    /// goes left. Nothing is queued from the middle lane, while the hero is still sliding, or
    /// during the death animation.
    /// </summary>
    public void swapButControll()
    {
        if (!animationControll.instance.currentState(Death))
        {
            if (positionStand == Position.Left && !leftRightMove)
            {
                rightButClick = true;
            }
            else if (positionStand == Position.Right && !leftRightMove)
            {
                leftButClick = true;
            }

                if (gameDb.getLevel() == 6 || gameDb.getLevel() == 15 || gameDb.getLevel() == 16 && autoSwapActivate == true)
            {
                if (leftRightMove == false)
                {
                }
            }

            if (gameDb.getLevel() == 10)
            {
                if (leftRightMove == false)
                {
                }
            }

            // The jump animation plays whenever the hero is alive, even if no swap was queued.
            jumpAnim();
        }
    }

    public void jumpButControll()
    {
		// UpdateAction turns upButClick into the jump and its animation, as for a tap.
		upButClick = true;
	}

	/// <summary>
	/// Lane steering while running along +x, where lanes lie on z and left is +z (posLeftRef is the
	/// middle plus refOff). Only the left and right lanes are handled, and lane-change input keeps
	/// the current lane here; swaps come from UpdateAction's button clicks, which set positionStand
	/// directly.
	/// </summary>
	void CheckLaneRight()
    {

        if (positionStand == Position.Left)
        {
            if (directInput == DirectionInput.Right)
            {
                if (characterController.isGrounded)
                {

                }
                positionStand = Position.Left;

            }
            // Slides toward +z until the left lane is reached, then eases onto it and lifts any
            // side-bump lock.
            if (transform.position.z < posLeftRef)
            {
                direction = Vector3.Lerp(direction, Vector3.forward * 6f, Time.deltaTime * 500);
            }
            else
            {
                direction = Vector3.zero;
                checkSideCollision = false;
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posLeftRef), 6 * Time.deltaTime);
            }
        }
        else if (positionStand == Position.Right)
        {
            if (directInput == DirectionInput.Left)
            {
                if (characterController.isGrounded)
                {

                }
                positionStand = Position.Right;
            }
            if (transform.position.z > posRightRef)
            {
                direction = Vector3.Lerp(direction, Vector3.back * 6f, Time.deltaTime * 500);
            }
            else
            {
                direction = Vector3.zero;
                checkSideCollision = false;
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posRightRef), 6 * Time.deltaTime);
            }
        }

        if (directInput == DirectionInput.Down)
        {

        }
    }

	/// <summary>
	/// Lane steering while running along -x, where left is -z (posLeftRef is the middle minus
	/// refOff). As in CheckLaneRight, input keeps the current lane, and only the side lanes are
	/// handled.
	/// </summary>
	void CheckLaneLeft()
    {
        if (positionStand == Position.Left)
        {
            if (directInput == DirectionInput.Right)
            {
                if (characterController.isGrounded)
                {

                }
                positionStand = Position.Left;

            }
            if (transform.position.z > posLeftRef)
            {
                direction = Vector3.Lerp(direction, Vector3.back * 6f, Time.deltaTime * 500);
            }
            else
            {
                direction = Vector3.zero;
                checkSideCollision = false;
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posLeftRef), 6 * Time.deltaTime);
            }
        }
        else if (positionStand == Position.Right)
        {
            if (directInput == DirectionInput.Left)
            {
                if (characterController.isGrounded)
                {

                }
                positionStand = Position.Right;
            }
            if (transform.position.z < posRightRef)
            {
                direction = Vector3.Lerp(direction, Vector3.forward * 6f, Time.deltaTime * 500);
            }
            else
            {
                direction = Vector3.zero;
                checkSideCollision = false;
                transform.position = Vector3.Lerp(transform.position, new Vector3(transform.position.x, transform.position.y, posRightRef), 6 * Time.deltaTime);
            }
        }


        if (directInput == DirectionInput.Down)
        {

        }
    }

	/// <summary>
	/// Reads WASD as one direction per key press. A press arms the reader; on that frame the first
	/// held key among A, D, W and S sets directInput, and A or D also queue a lane-swap click. The
	/// next frame finds nothing armed and resets directInput to Null.
	/// </summary>
	void KeyInput()
    {
        //for keyboard
        if (Input.anyKeyDown)
        {
            activeInput = true;
            mouseDown = true;
        }

        // Input is ignored for 1 s after a side bump, while checkSideCollision is set.
        if (activeInput == true && checkSideCollision == false && mouseDown == true)
        {
            if (Input.GetKey(KeyCode.A))
            {
                directInput = DirectionInput.Left;
                // KeyInput runs before the click checks in UpdateAction, so the queued swap is
                // applied in this same frame.
                leftButClick = true;
                activeInput = false;
            }
            else if (Input.GetKey(KeyCode.D))
            {
                directInput = DirectionInput.Right;
                rightButClick = true;
                activeInput = false;
            }
            else if (Input.GetKey(KeyCode.W))
            {
                directInput = DirectionInput.Up;
                activeInput = false;
            }
            else if (Input.GetKey(KeyCode.S))
            {
                directInput = DirectionInput.Down;
                activeInput = false;
            }
        }
        else
        {
            // On any frame without an armed press, the direction returns to Null, so Up or Down
            // lasts for at most one MoveForward call.
            directInput = DirectionInput.Null;
            mouseDown = false;
        }
    }

    /// <summary>
    /// Turns a one-frame mouse or touch drag into a direction. A press arms it; while held, a move
    /// of more than 40 pixels since the last frame sets Right, Left, Up or Down once, and release
    /// clears the direction.
    /// </summary>
    void TouchInput()
    {
        // Input is dropped entirely while a left or right turn is in progress.
        if (moveStyle == TURNING_LEFT || moveStyle == TURNING_RIGHT)
        {
            activeInput = false;
            directInput = DirectionInput.Null;
            return;
        }

        //for touch

        if (Input.GetMouseButtonDown(0))
        {
            currentPos = Input.mousePosition;
            activeInput = true;
        }

        if (Input.GetMouseButton(0) && checkSideCollision == false)
        {
            if (activeInput)
            {
                // Horizontal is tested first, so a drag of (50, 60) pixels in one frame counts as
                // Right, not Up.
                if (Input.mousePosition.x - currentPos.x > 40)
                {

                    directInput = DirectionInput.Right;
                    activeInput = false;
                }
                else if (Input.mousePosition.x - currentPos.x < -40)
                {
                    directInput = DirectionInput.Left;
                    activeInput = false;

                }
                else if (Input.mousePosition.y - currentPos.y > 40)
                {

                    directInput = DirectionInput.Up;
                    activeInput = false;

                }
                else if (Input.mousePosition.y - currentPos.y < -40)
                {

                    directInput = DirectionInput.Down;
                    activeInput = false;
                }
            }
            else
                directInput = DirectionInput.Null;
        }

        // Release always clears the direction, even if no swipe was recognised.
        if (Input.GetMouseButtonUp(0))
        {
            directInput = DirectionInput.Null;
        }
        // Updated every frame, so a slow drag that never moves 40 pixels within one frame is never
        // read as a swipe.
        currentPos = Input.mousePosition;
    }


    /// <summary>
    /// Drops any pending direction and armed press; the turn exits call it so that input from
    /// before the turn does not act on the new heading.
    /// </summary>
    void resetInput()
    {
        directInput = DirectionInput.Null;
        activeInput = false;
        mouseDown = false;
    }

        /// <summary>
        /// Reads a tap as a jump: a press while not flying sets Up, plays the jump animation and
        /// marks mouseClick; MoveForward performs the jump once grounded. Release clears the
        /// direction and disarms the reader.
        /// </summary>
        void DirectionAngleInput()
        {
            //for mobile will use this mouse input
            if (Input.GetMouseButtonDown(0) && flyingEnable == false)
            {
                activeInput = true;
                mouseDown = true;
                mouseClick = true;
                directInput = DirectionInput.Up;
                // activeInput ends this block false, so the tap is consumed and the next armed
                // press must come from another reader.
                activeInput = false;
                jumpAnim();
            }

            if (Input.GetMouseButtonUp(0))
            {
                directInput = DirectionInput.Null;
                activeInput = false;
                mouseDown = false;
            }
        }
    }
