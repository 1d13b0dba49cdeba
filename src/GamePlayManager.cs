/*
 * Declares the shared state of the GamePlayManager MonoBehaviour partial class; this part holds
 * fields only, with no methods. Private fields hold deck and hand data, hand-order flags, counters
 * and timers, and public fields hold scene references such as transforms, sprites, text meshes,
 * animation clips and audio sources. The private fields start from the initializers shown here.
 * Unity serializes the public fields, so values saved in a scene or prefab replace their
 * initializers.
 */
using UnityEngine;
using System.Collections.Generic;
using CodeStage.AntiCheat.ObscuredTypes;
using JalreToGamble;

public partial class GamePlayManager : MonoBehaviour {

    /// <summary>
    /// The deck is stored as Vector2 entries, while every per-player hand list below uses Vector3.
    /// </summary>
    private List<Vector2> deck_List = new List<Vector2>();
	private List<Vector3> own_Deck_List = new List<Vector3>();
	private List<Vector3> cpu_1_Deck_List = new List<Vector3>();
    private List<Vector3> cpu_2_Deck_List = new List<Vector3>();
    private List<Vector3> cpu_3_Deck_List = new List<Vector3>();
    /// <summary>
    /// There are four sim lists but only three cpu lists plus the player's own list; each sim list
    /// pairs by number with a sim multiplier at 184–187 and a voice index at 226–229.
    /// </summary>
    private List<Vector3> sim_Cpu_1_Deck_List = new List<Vector3>();
    private List<Vector3> sim_Cpu_2_Deck_List = new List<Vector3>();
    private List<Vector3> sim_Cpu_3_Deck_List = new List<Vector3>();
    private List<Vector3> sim_Cpu_4_Deck_List = new List<Vector3>();
    private List<Vector3> lastHands_List = new List<Vector3>();
    /// <summary>
    /// Each card transform list matches the Vector3 hand list with the same owner name (own, cpu_1,
    /// cpu_2, cpu_3).
    /// </summary>
    private List<Transform> own_DeckTransform_List = new List<Transform>();
    private List<Transform> cpu_1_DeckTransform_List = new List<Transform>();
    private List<Transform> cpu_2_DeckTransform_List = new List<Transform>();
    private List<Transform> cpu_3_DeckTransform_List = new List<Transform>();
	/// <summary>
	/// Both hand orders start at None, so no hand type is in effect before anything is played.
	/// </summary>
	private HandOrder handOrder = HandOrder.None;
	private HandOrder currentUpperHandOrder = HandOrder.None;
    private List<Vector3> currentSelections = new List<Vector3>();
    private List<Vector3> currentCPUSelection = new List<Vector3>();
	private List<Transform> currentTransforms = new List<Transform>();
    public Transform playerTableTransforms;
    public Transform cpu_1_TableTransform;
    public Transform cpu_2_TableTransform;
    public Transform cpu_3_TableTransform;
    public Transform spawnerTransform;
    /// <summary>
    /// Both Vector4 values start at Vector4.zero, so all four components are 0 until they are
    /// assigned.
    /// </summary>
    private Vector4 currentTableHands = Vector4.zero;
    private Vector4 currentHands = Vector4.zero;
    /// <summary>
    /// Being public and serialized, this flag can be saved as true in the scene; the false
    /// initializer only applies where no saved value exists.
    /// </summary>
    public bool hasFinishedDrawing = false;
    /// <summary>
    /// All five counters start at 0 and are plain ints with no upper bound enforced here.
    /// </summary>
    private int currentPairCounts = 0;
    private int currentToAKCounts = 0;
    private int currentFoAKCounts = 0;
    private int currentStraightCounts = 0;
    private int currentStraightFlushCounts = 0;
    
	/// <summary>
	/// The play timer starts at 0.6 seconds.
	/// </summary>
	private float playTimer = 0.6f;
    private HandOrder tempOrder = HandOrder.None;
    private HandOrder tempCurrentOrder = HandOrder.None;
    private Vector4 tempCurrentTableHands = Vector4.zero;
    /// <summary>
    /// This starts as null, not as an empty list, so reading its Count or enumerating it before it
    /// is assigned throws a NullReferenceException.
    /// </summary>
    private List<float> tempCurrentTableFlush = null;
	private bool canPlayHands = false;
	
	/// <summary>
	/// Each inner list groups transforms, giving one list of transforms per entry; both outer lists
	/// start empty.
	/// </summary>
	private List<List<Transform>> smartTransform_List = new List<List<Transform>>();
	private string smart_Counter = "";
	private int smart_Index = 0;
	private List<List<Transform>> tipTransform_List = new List<List<Transform>>();
	
	/// <summary>
	/// Start() & Flags
	/// </summary>
	private int drawSeed = 5;
	private Difficulty difficulty = Difficulty.Easy;
    public Animation middleButtonsAnim;
    private int playerTurnCounter = 0;
    public Transform btn_Pass_Sprite;
    public Transform btn_Reset_Sprite;
    public Transform btn_Tip_Sprite;
    public Transform btn_Play_Sprite;

    /// <summary>
    /// btn_Type_Transform, btn_Type_Sprite
    /// </summary>
    private int btn_pairCounts = 0;
    private int btn_toakCounts = 0;
    private int btn_straightCounts = 0;
    private int btn_fullHouseCounts = 0;
    private int btn_foakCounts = 0;
    private int btn_straightflushCounts = 0;
    private int btn_flushCounts = 0;
    public Transform btn_Pair_Transform;
    public Transform btn_Toak_Transform;
    public Transform btn_Straight_Transform;
    public Transform btn_Flush_Transform;
    public Transform btn_FullHouse_Transform;
    public Transform btn_Foak_Transform;
    public Transform btn_SF_Transform;
    public Transform btn_Dragon_Transform;

    /// <summary>
    /// Effect clip animation for all player
    /// </summary>
	public AnimationClip effectClip_Player;
	public AnimationClip effectClip_Cpu_1;
    public AnimationClip effectClip_Cpu_2;
    public AnimationClip effectClip_Cpu_3;
    public AnimationClip effectClip_Dragon;

    /// <summary>
    /// Notify that N remains
    /// </summary>
	public GameObject lastOne_Cpu_1;
    public GameObject lastOne_Cpu_2;
    public GameObject lastOne_Cpu_3;
    public GameObject lastOne_Player;

    /// <summary>
    /// Current Upper Bound for all player
    /// </summary>
    public tk2dSprite upper_CPU_1;
    public tk2dSprite upper_CPU_2;
    public tk2dSprite upper_CPU_3;
    public tk2dSprite upper_Player;

    /// <summary>
    /// Text that displays 'N remains' string
    /// </summary>
    public TextMesh count_Cpu_1;
    public TextMesh count_Cpu_2;
    public TextMesh count_Cpu_3;

    public TextMesh playerCurrency;
    public Transform bottom_Transform;
    public Transform bottom_Left_Transform;
    public Transform playerCurrency_Transform;

    /// <summary>
    /// Usually CPU Animation Only
    /// </summary>
    public Transform cpu_1_Transform;
    public Transform cpu_2_Transform;
    public Transform cpu_3_Transform;
    public Transform playerCards_Transform;
    public Transform tableCards_Transform;
    public Transform dragonCards_Transform;

    /// <summary>
    /// Background Image and etc notify which CPU start round first.
    /// </summary>
    public tk2dTiledSprite mainBackgroundSprite;
    public Transform light_Transform;
    public Transform corner_Transform;
    public Transform curtain_Transform;
    public Transform stars_Transform;
    public Transform first_Transform;
    public Transform second_Transform;
    public Transform third_Transform;
    public TextMesh hideText;

    /// <summary>
    /// For showing Result FOR CPU
    /// </summary>
    public TextMesh cpu_1_Name_Text;
    public TextMesh cpu_2_Name_Text;
    public TextMesh cpu_3_Name_Text;
    public TextMesh cpu_1_Currency_Text;
    public TextMesh cpu_2_Currency_Text;
    public TextMesh cpu_3_Currency_Text;
    /// <summary>
    /// ObscuredDouble comes from the anti-cheat library and keeps the currency value in obscured
    /// form in memory; it converts implicitly to and from double.
    /// </summary>
    public ObscuredDouble cpu_1_Currency;
    public ObscuredDouble cpu_2_Currency;
    public ObscuredDouble cpu_3_Currency;

    /// <summary>
    /// These chance values and counts have no initializer, so they are 0 unless set in the
    /// Inspector; no range is enforced here.
    /// </summary>
    public int dumbCPU_Chance;
    public int hold_Big2_Chance;
    public int currentBetCounts;
    public bool isPlayerLuckyStar;
    public int whichCPULuckyStar;

    /// <summary>
    /// This private string has no initializer and is not serialized, so it is null until assigned,
    /// unlike currentWinner, which starts as "".
    /// </summary>
    private string currentPlayer;
    private int resetCounter;
    private Transform currentTouchSelection;
    private Transform tempTouchSelection;
    private bool shouldPlayAnimation = false;
    private HandOrder playOrder = HandOrder.None;
    public GameManager gameManager;

    public AudioSource button_AudioPlayer;

    private int dragonCounts = 0;
    /// <summary>
    /// This is public, so a value saved in the scene can make it start above 0.
    /// </summary>
    public float winDelayCounter = 0f;

    public Transform noHand_Transform;
    public bool isNoHand = false;
    public bool isFinished = false;

	/// <summary>
	/// Sim_Multipliers
	/// </summary>
    private LoserMultiplier sim_Cpu_1_Multiplier = LoserMultiplier.None;
    private LoserMultiplier sim_Cpu_2_Multiplier = LoserMultiplier.None;
    private LoserMultiplier sim_Cpu_3_Multiplier = LoserMultiplier.None;
    private LoserMultiplier sim_Cpu_4_Multiplier = LoserMultiplier.None;
    private WinnerMultiplier sim_Winner_Multiplier = WinnerMultiplier.None;

    /// <summary>
    /// Just for displaying bet number displayed text and mask.
    /// </summary>
    private int randomHands = 100;
    public Transform bet_Transform;
    public GameObject mask_Obj;
    /// <summary>
    /// Unity serializes public strings, so a value saved in the scene replaces the empty default.
    /// </summary>
    public string betNumber = "";
    private Transform betNumberTransform;

    /// <summary>
    /// To make winner cleared sprite moving near to the winner sprite and displaying result text. (Player or CPU).
    /// </summary>
    public Transform playerClearedSprite;
    public Transform cpu_1_ClearedSprite;
    public Transform cpu_2_ClearedSprite;
    public Transform cpu_3_ClearedSprite;

    public tk2dSprite[] localization_Sprites;

	/// <summary>
	/// Because this field is static, one array is shared by every GamePlayManager instance and
	/// keeps its value when a new instance is created; it is null until assigned.
	/// </summary>
	public static Friend[] cpu_Infos = null;
    public string currentWinner = "";
    public bool didPlayerWin = false;

    /// <summary>
    /// Game Play Audio and etc.
    /// </summary>
    public AudioSource gameplay_AudioPlayer;
    
    /// <summary>
    /// Sounds that on player turn.
    /// </summary>
	public AudioClip[] woman_1;
	public AudioClip[] woman_2;
	public AudioClip[] man_1;
	public AudioClip[] man_2;

	/// <summary>
	/// The voice indices have no initializer and therefore start at 0.
	/// </summary>
	private int cpu_1_Voice_Index;
	private int cpu_2_Voice_Index;
	private int cpu_3_Voice_Index;
	private int cpu_4_Voice_Index;
	
	public int player_Voice_Index = 0;

	public AudioSource cpu_1_AudioPlayer;
	public AudioSource cpu_2_AudioPlayer;
	public AudioSource cpu_3_AudioPlayer;
    public AudioSource player_AudioPlayer;

	/// <summary>
	/// If it is set 0.001f it is as the same as the performance it originally have
    /// Smaller the number -> faster it will be.
	/// </summary>
    public float gameSpeed = 0.001f;
    
}
