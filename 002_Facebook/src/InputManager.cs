/*
 * Turns mouse and touch input during a match into unit attacks, card plays, target picks and draw
 * requests, and mirrors the player's gestures to the room server as gesture packets. Each frame,
 * Update first runs InvalidCardTouchProcess and then, unless inputUnitLock is set, calls
 * RealInput, which runs whichever handler currentInput holds; InputUnitReadyForAttack and
 * InputUnitSelect pass control back and forth through CurrentInput. Card gestures arrive through
 * OnCardDown, OnCardDrag and OnCardUp, which share cardObject, pushCard, posibleUseCard,
 * positionLine and positionIdx, so OnCardDown must have run for a drag or release to act. With
 * StaticVariable.isNet set, actions go out as packets; otherwise attacks and card plays are
 * applied locally. Initialize must run before any input, since it builds the cursors, hand panels,
 * layer mask and RealInput that every handler relies on.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;
using System.Collections.Generic;

public class InputManager : SingletonMonoBehaviour<InputManager> 
{
	/// <summary>
	/// Set to ePutCard when a put-card request is sent and to eAttacked when an attack request is
	/// sent; no other assignment happens in this class, so it holds the kind of the latest request.
	/// </summary>
	public LastInputState lastInputState;
	/// <summary>
	/// TargetSelect makes OnCardDown ignore presses and lets CancelSelectTarget act; both
	/// InputSelectTarget and CancelSelectTarget put it back to None.
	/// </summary>
	public eTouchMode touchMode = eTouchMode.None;

	/// <summary>
	/// The per-frame board handler run by InGameRealInput; it can only be replaced through the
	/// write-only CurrentInput property.
	/// </summary>
	private Action currentInput = null;
    /// <summary>
    /// Initialize points this at InGameRealInput, and Update calls it without a null check, so
    /// Initialize has to run before the first frame.
    /// </summary>
    public Action RealInput = null;
    /// <summary>
    /// Holds the placeholder that OnCardDown leaves in the hand at a pressed card's slot, plus that
    /// card, so ReturnCard and InvalidCardTouchProcess can find and remove them.
    /// </summary>
    public InnerEmptyCardInfo emptyCard = null;

	/// <summary>
	/// When true, CheckCardDrawButton hides the draw button whatever the hand size.
	/// </summary>
	public bool disableDrawCard = false;

	/// <summary>
	/// The character armed to attack on touch-down; it is cleared on every press, every release and
	/// every card press, so it never outlives one gesture.
	/// </summary>
	public CharacterObject attackCharacter = null;
    /// <summary>
    /// The opposing character currently under the pointer that can legally be hit (or, for a spell,
    /// legally targeted); it is cleared and re-chosen on every drag frame, so releasing over empty
    /// ground leaves it null.
    /// </summary>
    public CharacterObject targetCharacter = null;
	/// <summary>
	/// The last non-hero character pressed; InputUnitSelect uses it for the big-card preview, the
	/// attack sound and the reasons shown when a unit cannot attack.
	/// </summary>
	public CharacterObject selectedCharacter = null;
    /// <summary>
    /// The character under the pointer during a drag, stored even when it is not a legal target,
    /// unlike targetCharacter.
    /// </summary>
    public CharacterObject selectedTarget = null;
	/// <summary>
	/// The spell object whose target InputSelectTarget waits for; its camp decides which units may
	/// be targeted, and it is cleared on success or cancel.
	/// </summary>
	public SpellObject preSummonUnit = null;

	/// <summary>
	/// One pivot per camp code; a pressed card is moved here so it is drawn outside the hand layout
	/// while held.
	/// </summary>
	public GameObject[] handCardViewPivot = new GameObject[2] {null, null};

	/// <summary>
	/// One entry per hand, filled by Initialize in order 0 and 1 and indexed elsewhere by
	/// ExtensionCamp.Code, so camp codes must be 0 or 1.
	/// </summary>
	public List<HandObject> handObjects = new List<HandObject>();

	private TargetPotraitCursor targetCursor = null;
	private ArrowIndicate arrowIndicate = null;
	private PositionCursor positionCursor;
	public UGUIEventListener heroPanelEventListener;

	/// <summary>
	/// Reset to false on card press and at the start of every drag event; it becomes true only when
	/// that drag event finds a legal slot or target, and OnCardUp plays the card only while it is
	/// true.
	/// </summary>
	private bool posibleUseCard = false;

	/// <summary>
	/// Slot index and line chosen by the latest drag; they are sent with put-card requests and are
	/// read again by InputSelectTarget, so they must still hold the placement when a target is
	/// picked.
	/// </summary>
	private int positionIdx;
	private int positionLine;
	/// <summary>
	/// The pressed card's index among its hand siblings, used to place the held card and to put it
	/// back in the same slot.
	/// </summary>
	private int siblingIndex;

	/// <summary>
	/// Screen-pixel distance from the press point: dragging a pressed character further than 90
	/// turns the press into an attack drag. A press at (100,100) moved to (160,180) is 100 away, so
	/// it switches.
	/// </summary>
	private float UNIT_SELECT_BOUNDARY = 90.0f;

	/// <summary>
	/// False while the pointer is over a hand panel and true after it leaves one, so a card dragged
	/// off the hand counts as over the board; both hands share this one flag.
	/// </summary>
	private bool isUnitArea = false;
	/// <summary>
	/// True from OnCardDown until ReturnCard puts the card back; OnCardDrag ignores drags without
	/// it and ReturnCard only reinserts the card while it is set, which keeps a second ReturnCard
	/// call from moving the card again.
	/// </summary>
	private bool pushCard = false;

	/// <summary>
	/// Holds isUnitArea from the previous drag event; comparing the two finds the single event in
	/// which the card crosses between hand and board, so the one-off show and hide steps run once
	/// per crossing.
	/// </summary>
	private bool tmpUnitArea = false;

	/// <summary>
	/// The last target for which a touch-start gesture packet was sent; it stops the packet from
	/// being resent on every drag frame while the pointer stays on one target, and is cleared when
	/// the pointer leaves all characters.
	/// </summary>
	private CharacterObject gestureCharacter = null;

	public CardDrawButton cardDrawButton = new CardDrawButton();
    /// <summary>
    /// Set when a unit card with a target-picking ability is placed before its target is chosen;
    /// while set, OnHeroClick is ignored, and CancelSelectTarget uses it to undo the placement.
    /// </summary>
    public InnerClassUsedCard unitSelectTypeCard = null;

	/// <summary>
	/// Found and initialised by Initialize; shows the cost of the card being dragged above it.
	/// </summary>
	private ManaInfo manaInfo = null;
    
	/// <summary>
	/// Toggled by the block button on the opponent face panel; the info button reads it to choose
	/// the label and colour it shows.
	/// </summary>
	public bool isChatBlocking = false;

    public Action CurrentInput
	{
		set{ currentInput = value;}
	}

	/// <summary>
	/// Returns the board to its idle state, where the next press may pick a unit.
	/// </summary>
	public void SetBasicInput()
	{
		CurrentInput = InputUnitReadyForAttack;
	}

    /// <summary>
    /// While true, Update skips RealInput so no board handler runs; OnCardDown sets it while a card
    /// is held, ReturnCard clears it, and OnHeroClick sets it while the emotion panel is open.
    /// </summary>
    public bool InputUnitLock {
        get {
            return inputUnitLock;
        }
        set {
            inputUnitLock = value;
        }
    }

    /// <summary>
    /// While true, card presses, drags and releases are ignored; target selection clears it when it
    /// ends.
    /// </summary>
    public bool InputCardLock {
        get {
            return inputCardLock;
        }
        set {
            inputCardLock = value;
        }
    }

    /// <summary>
    /// Write-only shortcut that sets both locks to the same value in one step.
    /// </summary>
    public bool InputCardAndUnitLock {
        set {
            inputUnitLock = inputCardLock = value;
        }
    }


    /// <summary>
    /// Bit mask of the two unit layers built by Initialize; GetCharacterAtPoint casts its physics
    /// ray against it. At 0, before Initialize, the ray matches no layer.
    /// </summary>
    private int layerMask = 0;

    private bool inputUnitLock = false;
    private bool inputCardLock = false;
    
    /// <summary>
    /// The card currently being handled. OnCardDown and OnCardUp set it, and most paths clear it at
    /// the end of the gesture; SetUnitLineAndPosition reads its camp, so it must be set whenever
    /// that delegate runs.
    /// </summary>
    public CardObject cardObject = null;

	/// <summary>
	/// Initialize points this at SetUnitLineAndPosition; OnCardDrag calls it through the field, so
	/// the rule that maps a pointer to a line and slot can be replaced.
	/// </summary>
	public DelegateUnitLineAndPosition delegateUnitLineAndPosition = null;

    /// <summary>
    /// Recorded on a press that hits a character; InputUnitSelect measures drag distance and hold
    /// time from these two values.
    /// </summary>
    private Vector3 lastClickPos;
    private float lastClickTime;

    /// <summary>
    /// Parts of the draw button under hand 0. The active state of buttonBorder also serves as the
    /// flag that a draw is allowed, which CheckDrawCard reads.
    /// </summary>
    public class CardDrawButton {
        public GameObject buttonObject {
            get;
            set;
        }
        public GameObject buttonArea {
            get;
            set;
        }
        public GameObject buttonBorder {
            get;
            set;
        }
        public Image imagePlus {
            get;
            set;
        }
    }

    /// <summary>
    /// Parts of one hand panel. The canvas group on cardPivot has its blocksRaycasts turned off
    /// while a card from that hand is held, so pointer events pass through the other cards in that
    /// hand.
    /// </summary>
    public class HandObject {
        public GameObject handRootObject {
            get;
            set;
        }
        public GameObject handAreaObject {
            get;
            set;
        }
        public GameObject cardPivot {
            get;
            set;
        }
        public CanvasGroup cardPivotCanvasGroup {
            get;
            set;
        }
    }

    /// <summary>
    /// A unit card placed on the board before its target is chosen; lastHandPosition is the hand
    /// transform it came from.
    /// </summary>
    public class InnerClassUsedCard {
        public SpellObject spellObject {
            get;
            set;
        }
        public Transform lastHandPosition {
            get;
            set;
        }
    }

	/// <summary>
	/// The placeholder object kept in the hand while a card is held, and the card it stands in for.
	/// </summary>
	public class InnerEmptyCardInfo
    {
		public GameObject emptyObject;
		public CardObject cardObject;
	}

    public enum LastInputState : int
    {
        eNone = 0,
        ePutCard,
        eAttacked
    }

	public enum eTouchMode
    {
        None = 0,
        TargetSelect,
    }

    private enum eTouchState
    {
        TouchDuwn = 0,
        TouchUp,
        TouchDrag
    }

    /// <summary>
    /// Takes a screen position and returns, through the out parameters, a line index and an insert
    /// slot within that line.
    /// </summary>
    public delegate void DelegateUnitLineAndPosition(Vector2 mousePosition, out int unitLine, out int unitPosition);


    public void BindComponent()
	{

	}



	public void ReleaseComponent()
	{

	}


	/// <summary>
	/// Builds the scene objects the handlers use and wires the UI events. The target cursor,
	/// position cursor and arrow are loaded from external resources and instantiated once, then
	/// start hidden; calling this again would create another set.
	/// </summary>
	public void Initialize() 
	{
		GameObject resourcePrefab = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_TargetCursor.prefab", ResourceLoader.eResourceLocation.External);
		GameObject targetCursorPrefab = GameObject.Instantiate(resourcePrefab);
        this.targetCursor = targetCursorPrefab.GetComponent<TargetPotraitCursor>();
        ExObject.SetActive(targetCursorPrefab, false);
        // Parented under the arena canvas so it is drawn as UI over the characters, at 0.3 of its
        // prefab scale.
        targetCursorPrefab.transform.SetParent(SingletonMonoBehaviour<ArenaUIMain>.Instance.GetCanvas().transform);
        targetCursorPrefab.transform.localScale = new Vector3(0.3f, 0.3f, 0.3f);
		this.targetCursor.Init();

        resourcePrefab = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Position_Cursor.prefab", ResourceLoader.eResourceLocation.External);
        GameObject positionPrefab = GameObject.Instantiate(resourcePrefab) as GameObject;
		// Passing false keeps the prefab's local values under the character pivot; OnCardDrag
		// later places it with world positions taken from the unit line pivots.
		positionPrefab.transform.SetParent(SingletonMonoBehaviour<CharacterManager>.Instance.characterPivotObject.transform, false);
		this.positionCursor = positionPrefab.GetComponent<PositionCursor>();
		this.positionCursor.Init();
		this.positionCursor.HideCursor();

		resourcePrefab = ResourceLoader.Load<GameObject>("UI", "UI/InGame", "UI_Arrow_Indicate.prefab", ResourceLoader.eResourceLocation.External);
	    // Left at the scene root at the origin; ShowArrowIndicate sets its end points each frame
	    // before showing it.
	    GameObject arrowPrefab = GameObject.Instantiate(resourcePrefab, Vector3.zero, Quaternion.identity) as GameObject;
		this.arrowIndicate = arrowPrefab.GetComponent<ArrowIndicate>();
		arrowIndicate.Init();
        ExObject.SetActive(arrowPrefab, false);

		this.manaInfo = ExObject.GetComponentInChild<ManaInfo>(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Mana_Info", true);
		this.manaInfo.Init();

		this.isChatBlocking = false;

		// Hand 0 and hand 1 come from UI_Hand_0 and UI_Hand_1 under the arena UI; the loop appends
		// to handObjects, so it relies on the list being empty, as DeInitialize leaves it.
		for (int i = 0; i < 2; i++)
		{
			HandObject handObject = new HandObject();

			handObject.handRootObject = ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, string.Format("UI_Hand_{0}", i), false);
			handObject.handAreaObject = ExObject.FindChild(handObject.handRootObject, "Panel_Unit_Area" , false);
            
            // Entering either hand area clears isUnitArea and leaving it sets the flag, which is
            // how drags tell the hand from the board.
            UGUIEventListener.Get(handObject.handAreaObject).onEnter = OnEnterCardArea;
            UGUIEventListener.Get(handObject.handAreaObject).onExit = OnExitCardArea;

            handObject.cardPivot = ExObject.FindChild(handObject.handRootObject, "CardPivot", false);
            handObject.cardPivotCanvasGroup = handObject.cardPivot.GetComponent<CanvasGroup>();
            handObjects.Add(handObject);
		}

        // Only hand 0 carries the draw button and its cost label; the label shows
        // GameDefine.DRAW_CARD_COST, the same value the draw checks compare against elixir.
        TextBinder drawCostText = TextBinder.FindObjectByName(handObjects[0].handRootObject, "Text_Draw_Cost", false);
        drawCostText.text = GameDefine.DRAW_CARD_COST.ToString();

        GameObject infoCamp0 = ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_Face_0", false);
        GameObject infoPanel0 = ExObject.FindChild(infoCamp0, "CharacterView", false);
        // Releasing on face 0's character view toggles the emotion panel through OnHeroClick;
        // HeroButtonEventActivation detaches and reattaches this handler.
        heroPanelEventListener = UGUIEventListener.Get(infoPanel0);
        heroPanelEventListener.onUp = this.OnHeroClick;

        GameObject infoCamp1 = ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.uiArena, "UI_Arena_Face_1", false);
        GameObject infoPanel1 = ExObject.FindChild(infoCamp1, "CharacterView", false);
        // On face 1, the info button shows or hides a block button; the label and colour are
        // chosen from isChatBlocking each time it opens.
        Button buttonInfo = infoPanel1.GetComponent<Button>();
        Button buttonChatBlock = ExObject.GetComponentInChild<Button>(infoPanel1, "Button_Block", false);
        TextBinder textChatBlock = TextBinder.FindObjectByName(buttonChatBlock.gameObject, "Text_Block", false);
        // The label starts empty because it is only filled when the block button is opened.
        textChatBlock.text = string.Empty;

        ExObject.SetActive(buttonChatBlock.gameObject, false);
        // The first click opens the block button with a label for the current blocking state, and
        // a second click closes it again.
        buttonInfo.onClick.AddListener(delegate() {
            if (buttonChatBlock.gameObject.activeInHierarchy)
            {
                ExObject.SetActive(buttonChatBlock.gameObject, false);
            }
            else
            {
                ExObject.SetActive(buttonChatBlock.gameObject, true);
                if (isChatBlocking)
                {
                    textChatBlock.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_17");
                    Image image = buttonChatBlock.gameObject.GetComponent<Image>();
                    image.color = new Color(86f / 255f, 129f / 255f, 1f);
                }
                else
                {
                    textChatBlock.text = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.InGame, "text_16");
                    Image image = buttonChatBlock.gameObject.GetComponent<Image>();
                    image.color = new Color(1f, 86f / 255f, 86f / 255f);
                }
            }
            
        });

        // Clicking the block button closes it and flips isChatBlocking; the new state shows the
        // next time the button is opened.
        buttonChatBlock.onClick.AddListener(delegate ()
        {
            ExObject.SetActive(buttonChatBlock.gameObject, false);
            isChatBlocking = !isChatBlocking;
        });


        this.cardDrawButton.buttonObject = ExObject.FindChild(this.handObjects[0].handRootObject, "Button_Add_Card", false);
        this.cardDrawButton.buttonArea = ExObject.FindChild(cardDrawButton.buttonObject, "Image_Touch_Area", false);
        this.cardDrawButton.buttonBorder = ExObject.FindChild(cardDrawButton.buttonObject, "Image_Border", false);
        this.cardDrawButton.imagePlus = ExObject.GetComponentInChild<Image>(cardDrawButton.buttonObject, "Image_Plus", false);

        // The draw button starts hidden; CheckCardDrawButton decides when it appears.
        UGUIEventListener.Get(cardDrawButton.buttonArea).onClick = OnDrawCardButton;
        ExObject.SetActive(this.cardDrawButton.buttonObject, false);
        this.disableDrawCard = false;

		this.handCardViewPivot[0] = ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.cardPivots, "UI_Hand_CardView_Pivot_0", false);
        this.handCardViewPivot[1] = ExObject.FindChild(SingletonMonoBehaviour<ArenaUIMain>.Instance.cardPivots, "UI_Hand_CardView_Pivot_1", false);

		// A fresh placeholder record with no object, so ReturnCard has nothing to destroy until a
		// card is pressed.
		emptyCard = new InnerEmptyCardInfo();
		this.isUnitArea = false;

		this.InputUnitLock = false;
		this.InputCardLock = false;

        pushCard = false;
        
        // Sets one bit per layer so a single raycast hits either; if the two layers were 8 and 9,
        // the mask would be 256 | 512 = 768.
        this.layerMask = 1 << LayerMask.NameToLayer("Layer_Unit");
        this.layerMask |= 1 << LayerMask.NameToLayer("Layer_Unit_Bigcard");

		// The handler, RealInput and the placement delegate are set last, after every object they
		// touch exists.
		CurrentInput = InputUnitReadyForAttack;

        RealInput = new Action(InGameRealInput);

        this.delegateUnitLineAndPosition = SetUnitLineAndPosition;
	}

    /// <summary>
    /// Only the hand list is cleared; the cursors, the arrow and the listeners stay, and a later
    /// Initialize appends two fresh hand entries and instantiates new cursors.
    /// </summary>
    public void DeInitialize()
    {
        this.handObjects.Clear();
    }
    
    private void OnEnterCardArea(GameObject go, PointerEventData eventData) {
        isUnitArea = false;
    }

    private void OnExitCardArea(GameObject go, PointerEventData eventData) {
        isUnitArea = true;
    }

    /// <summary>
    /// Touch is read through mouse button 0; Unity reports the first touch as that button unless
    /// simulateMouseWithTouches is turned off.
    /// </summary>
    public static bool GetTouchDown()
    {
        return Input.GetMouseButtonDown(0);
    }

    public static bool GetTouchUp()
    {
        return Input.GetMouseButtonUp(0);
    }

    public static bool GetTouchDrag()
    {
        return Input.GetMouseButton(0);
    }

    /// <summary>
    /// Screen position in pixels, read from the mouse position, which follows the first touch on
    /// touch devices.
    /// </summary>
    public static Vector3 touchPoint {
        get {
            return Input.mousePosition;
        }
    }


    // Update is called once per frame
    void Update()
    {
        // Runs before the lock check, because OnCardDown sets inputUnitLock while a card is held
        // and a release must still be able to return that card.
        InvalidCardTouchProcess();

        if (inputUnitLock) {
            return;
        }

        RealInput();
    }

    /// <summary>
    /// Lets currentInput be null without error; nothing then handles board input until a handler is
    /// set.
    /// </summary>
    private void InGameRealInput()
    {
        if (currentInput != null)
        {
            currentInput();
        }
    }

    /// <summary>
    /// Handler while a character is pressed but not yet dragged far. A release cancels everything
    /// and returns to the idle handler; a drag past the boundary hands the press to the attack
    /// handler; a hold within the boundary shows the unit's big card.
    /// </summary>
    private void InputUnitSelect()
    {
        if (GetTouchUp()) {
            // The cancel gesture goes out only in online play with an armed attacker, and never
            // while observing or replaying.
            if (StaticVariable.isNet && attackCharacter != null && !StaticVariable.isObserve && !StaticVariable.isReplay) {
                ProtoBufInGame_Gesture.ProtoInGame_Gesture gesture = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
                gesture.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAll_Cancel;
                gesture.proto_all_cancel_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAllCancel_Req();
                gesture.proto_all_cancel_req.req = 0;

                FreeNet.CPacket packet = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, gesture);
                                                                               
			    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, packet);
            }

            // A release ends any big-card preview, restores the hero button and clears every
            // selection, so the next press starts clean.
            BigCardObject.bigCardObject.hideBigCard();
			
            HeroButtonEventActivation(true);
            CurrentInput = InputUnitReadyForAttack;
            HideCursor();

            this.selectedCharacter = null;
            this.selectedTarget = null;
            this.targetCharacter = null;
            this.attackCharacter = null;
            this.gestureCharacter = null;

        }
        else if (GetTouchDrag()) {
            // Distance from the press point in pixels; for example, a press at (200,300) dragged
            // to (260,300) is 60 away, which stays below 90.
            if (Vector3.Magnitude(this.lastClickPos - touchPoint) > this.UNIT_SELECT_BOUNDARY) {
                BigCardObject.bigCardObject.hideBigCard();
                // The button is already down, so the attack handler skips its press branch on the
                // next frame and goes straight to its drag branch, keeping the attacker armed by
                // the earlier press.
                CurrentInput = InputUnitReadyForAttack;

				if( selectedCharacter != null &&
                    selectedCharacter is UnitObject) {

                    UnitObject unit = selectedCharacter as UnitObject;

                    // In online play a unit that cannot attack gets one reason, with the first
                    // matching check winning, and only Camp1 units get a message; a unit that can
                    // attack, or any unit offline, plays its attack sound instead.
                    if( unit.canAttack == false
                        && StaticVariable.isNet) {

                        if( unit.userCamp.camp == eCamp.Camp1) {
                            if( unit.CheckStatus(eSpellCommand.c0310)) {
                                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2008);
                            }
                            else if( unit.attackCount > 0) {
                                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2004);
                            }
                            else if( unit.aliveTurn == 0) {
                                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2003);
                            }
                        }
                    }
                    else {
                        SingletonMonoBehaviour<SoundManager>.Instance.PlayUnitSound(selectedCharacter , SoundManager.UnitSoundType.eAttack, 0f , false);
                    }
                }
            }
            else if (Time.realtimeSinceStartup - lastClickTime > 0.2f &&
                     this.selectedCharacter != null &&
                     this.selectedCharacter.GetType() == typeof(UnitObject)) {
                // Reached once the press has lasted over 0.2 seconds without leaving the boundary,
                // for example 0.25 s after a press at 10.0 s. GetType is compared exactly, so only
                // plain UnitObject instances get a preview, and the preview is requested again on
                // every frame of the hold.
                UnitObject unitObject = this.selectedCharacter as UnitObject;

                if (unitObject.spellObject != null) {
                    BigCardObject.bigCardObject.showBigCard(unitObject);
                }
            }
        }

    }

    /// <summary>
    /// Idle handler and attack handler in one. A press arms a unit and hands over to
    /// InputUnitSelect; a drag with an armed unit updates the target cursor and arrow; a release
    /// sends or runs the attack when both an attacker and a legal target exist.
    /// </summary>
    private void InputUnitReadyForAttack()
    {
        if (GetTouchDown()) {
            // Clearing the attacker first means a press that hits nothing leaves no unit armed.
            CharacterObject character = GetCharacterAtPoint(touchPoint);
            this.attackCharacter = null;

            if (character != null) {
                // Any character hit, hero included, moves the press to InputUnitSelect.
                CurrentInput = InputUnitSelect;
                
                lastClickPos = touchPoint;
                lastClickTime = Time.realtimeSinceStartup;

                // Heroes are never selected or armed as attackers.
                if (character.GetType() != typeof(HeroObject)) {
				    selectedCharacter = character;
                }

				if(character.GetType() != typeof(HeroObject)) {
				    // Online, the unit must belong to CampController.myCamp and pass
				    // IsAvailableAttack; offline, any non-hero of either side can be armed.
				    if((character.IsAvailableAttack() && character.userCamp.camp == CampController.myCamp) 
                        || !StaticVariable.isNet) {
					    attackCharacter = character;

                        // 공격중 이펙트 보이도록..
					    if(StaticVariable.isNet && Singleton<TurnManager>.Instance.myTurn && !StaticVariable.isObserve && !StaticVariable.isReplay) {
						    // Sent only on the local player's own turn and never while observing
						    // or replaying.
						    ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
						    packet.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.ePick_Something;
                            packet.proto_pick_something_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoPickSomething_Req();
                            packet.proto_pick_something_req.something_type = ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumSomethingType.eUnit;
						    packet.proto_pick_something_req.something_uuid = attackCharacter.guid.ToString();
						
						    FreeNet.CPacket cPacket = ProtocolUtility.MakePacket( ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
						    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);
					    }
                    }
				}

            }
        }
        else if (GetTouchUp()) {

            // These run on every release, whether or not an attack follows.
            HeroButtonEventActivation(true);
            this.gestureCharacter = null;

            // The drag branch resets the error controller each frame, and other handlers may set
            // an error on it; if one is pending at release, the attack is skipped and that message
            // is shown.
            if (SingletonMonoBehaviour<ErrorController>.Instance.IsSuccess()) {

                // 공격 취소 이펙트 보이기
                if(StaticVariable.isNet && attackCharacter != null && !StaticVariable.isObserve && !StaticVariable.isReplay) {
					ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
					packet.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAll_Cancel;
                    packet.proto_all_cancel_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAllCancel_Req();
                    packet.proto_all_cancel_req.req = 0;
						
					FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
					SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);	
				}

                // targetCharacter is only set when the hovered enemy passed PosibleBeAttacked, so
                // releasing over a friend, an illegal target or empty ground sends nothing.
                if (this.attackCharacter != null && this.targetCharacter != null) {

                    if(StaticVariable.isNet) {
						// Online checks run only on the player's turn, in this order: status c0320
						// blocks any attack, status c0321 blocks attacks on heroes, and only then
						// is the request sent.
						if(Singleton<TurnManager>.Instance.myTurn) {
                            if(attackCharacter.CheckStatus(eSpellCommand.c0320)) {
                                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2009); 
                            }
                            else if(attackCharacter.CheckStatus(eSpellCommand.c0321) && targetCharacter is HeroObject) {
                                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2007);
                            }
                            else if(attackCharacter.IsAvailableAttack()) {

							    ProtoBufInGame_Unit.ProtoInGame_Unit packet = new ProtoBufInGame_Unit.ProtoInGame_Unit();
							    packet.packet_index = (int) ProtoBufInGame_Unit.ProtoInGame_Unit.EnumPacketIndex.eGeneral_Attack;
                                packet.proto_general_attack_req = new ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Req();
							    packet.proto_general_attack_req.attack_unit_uuid = attackCharacter.guid.ToString();
							    packet.proto_general_attack_req.target_unit_uuid = targetCharacter.guid.ToString();


							    FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Unit, packet);
							    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);
                                // Recorded only when the attack request actually goes out.
                                this.lastInputState = LastInputState.eAttacked;
						    }
                        }
					}
					else {

                        // Offline, the attack is played locally by building the notification a
                        // server would send. The counter flag is 1 unless the target is a hero,
                        // the attacker's attackType is 1 while the target's is 0, or the target
                        // has status c0342 or CurAT of 0 or less.
                        int counterAttack = 1;

                        if (this.targetCharacter.GetType() == typeof(HeroObject)) {
                            counterAttack = 0;
                        }
                        else if (this.attackCharacter.spellObject.entity.attackType == 1 && this.targetCharacter.spellObject.entity.attackType == 0)
                        {
                            counterAttack = 0;
                        }

                        if (this.targetCharacter.CheckStatus(eSpellCommand.c0342) || this.targetCharacter.CurAT <= 0) {
                            counterAttack = 0;
                        }


                        ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti notify = new ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti();
                        notify.attack_unit = new ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti.InnerMsgUnitInfo();
                        notify.attack_unit.unit_uuid = attackCharacter.guid.ToString();
                        // Both values are the negated current attack, so an attacker with CurAT 3
                        // and a target with CurAT 2 give -3 and -2.
                        notify.attack_unit.attack_value = -attackCharacter.CurAT;

                        notify.target_unit = new ProtoBufInGame_Unit.ProtoInGame_Unit.ProtoGeneralAttack_Noti.InnerMsgUnitInfo();
                        notify.target_unit.unit_uuid = targetCharacter.guid.ToString();
                        notify.target_unit.attack_value = -targetCharacter.CurAT;

                        notify.counter_attack = counterAttack;
                        // Local attacks use status sequence 0 and an unready charge.
                        notify.status_seq = 0;
                        notify.charge = ProtoCommon.EnumCharge.eNotReady;
						
                        SingletonMonoBehaviour<SequenceManager>.Instance.AddSequence( new SequenceObjNormalAttack(notify));
                    }
                }

            }
            else {
                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage();
            }
            
            // Clean-up after every release, successful or not.
            HideCursor();
            this.attackCharacter = null;
            this.targetCharacter = null;
            this.selectedCharacter = null;
            this.selectedTarget = null;
        }
        else if (GetTouchDrag()) {

            // Observers and replays never draw targeting.
            if(StaticVariable.isReplay || StaticVariable.isObserve) {
                return;
            }

			// Nothing is drawn unless a press armed an attacker that has a spell object.
			if(this.attackCharacter != null && this.attackCharacter.spellObject != null) {

                bool active = false;
                // The target is re-chosen every drag frame, so leaving a character un-targets it
                // at once.
                this.targetCharacter = null;
                this.selectedTarget = null;

                SingletonMonoBehaviour<ErrorController>.Instance.Reset();

                CharacterObject character = GetCharacterAtPoint(touchPoint);
				if(character != null && character.spellObject != null) {

                    // Only characters on the team opposing the attacker become selectedTarget;
                    // PosibleBeAttacked then decides between an active cursor with a real target
                    // and an inactive cursor.
                    if(ExtensionCamp.GetTeam(character.userCamp.camp) == ExtensionCamp.GetOpposingTeam(attackCharacter.userCamp.camp)) {
                        this.selectedTarget = character;

                        if( character.PosibleBeAttacked(attackCharacter.userCamp.camp, true)) {
						    active = ShowTargetCursor(character, true);
                            this.targetCharacter = character;

                            if(StaticVariable.isNet) {

							    // The touch-start gesture is sent only when the target changes,
							    // not on every frame the pointer rests on it.
							    if(this.gestureCharacter == null ||
                                    this.gestureCharacter != this.targetCharacter) {

                                  if(!StaticVariable.isObserve && !StaticVariable.isReplay) {
                                        ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
                                        packet.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eTouch_Start;
                                        packet.proto_touch_start_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoTouchStart_Req();
                                        packet.proto_touch_start_req.start_uuid = attackCharacter.guid.ToString();
                                        packet.proto_touch_start_req.end_uuid = targetCharacter.guid.ToString();
                                        packet.proto_touch_start_req.x = (int)touchPoint.x;
                                        packet.proto_touch_start_req.y = (int)touchPoint.y;

                                        FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
                                        SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);

                                        gestureCharacter = targetCharacter;
                                    }
                                }
                            }
                        }
                        else {
						    // An enemy that cannot be attacked gets the cursor in its inactive
						    // state, and targetCharacter stays null.
						    active = ShowTargetCursor(character, false);
					    }
                    }
                    else {
                        // Friendly characters also get the inactive cursor.
                        active = ShowTargetCursor(character, false);
                    }

                    this.ShowArrowIndicate(attackCharacter, character);
				}
                else {

                    // With no character under the pointer, the arrow points at the map hit within
                    // 100 units, or hides if the pointer is off the map.
                    RaycastHit hit;
					int layerMask = 1 << LayerMask.NameToLayer("Layer_Map");

					Ray ray = Camera.main.ScreenPointToRay(touchPoint);

					if(Physics.Raycast(ray, out hit, 100f, layerMask)) {
						this.ShowArrowIndicate(attackCharacter, hit.point);
					}
					else {
						this.HideArrowIndicate();
					}

                    // Clearing this means moving back onto the same target sends a fresh
                    // touch-start gesture.
                    this.gestureCharacter = null;
                }

                // ShowTargetCursor returns false for anything but a plain unit, such as a hero, so
                // a cursor left from an earlier frame is hidden then.
                if(!active && this.targetCursor.gameObject.activeInHierarchy) {
					this.HideCursor();
				}
            }
            
        }
    }

    /// <summary>
    /// Only acts in TargetSelect mode. Online, it shows the pending card's own object again, plays
    /// an effect for 2 seconds at the character found by that card's guid, removes the last unit in
    /// that camp's unit list and re-sorts the line; in every case it then restores idle input and
    /// unlocks cards, raycasts and the sequence queue.
    /// </summary>
    public void CancelSelectTarget()
    {
        if (this.touchMode == eTouchMode.TargetSelect)
        {
			if(unitSelectTypeCard != null) {
				if(StaticVariable.isNet) {
					// Camp code used to index the per-camp unit lists.
					int code = ExtensionCamp.Code(unitSelectTypeCard.spellObject.userCamp.camp);

					ExObject.SetActive(unitSelectTypeCard.spellObject.own.gameObject, true);

					GameObject effectObject = SingletonMonoBehaviour<EffectManager>.Instance.PopEffect(EffectManager.eEffectCategory.Basic, "eff_01_0031");
					effectObject.transform.SetParent( null, false);

					CharacterObject targetObject = SingletonMonoBehaviour<CharacterManager>.Instance.FindCharacterWithGuid(unitSelectTypeCard.spellObject.guid.ToString());
					effectObject.transform.position = targetObject.transform.position;
					SingletonMonoBehaviour<EffectManager>.Instance.DelayEffectPush(2f, effectObject);
                    
					// The unit removed is the last entry of the camp's unitList.
					SingletonMonoBehaviour<UnitManager>.Instance.RemoveUnit(SingletonMonoBehaviour<UnitManager>.Instance.unitList[code][SingletonMonoBehaviour<UnitManager>.Instance.unitList[code].Count - 1],true);
					SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort();
				}

				unitSelectTypeCard = null;
			}

            // These steps also run offline, ending the selection mode and releasing the queue lock
            // so sequences continue.
            preSummonUnit = null;
			SetBasicInput();
            InputCardLock = false;
            touchMode = eTouchMode.None;
            SingletonMonoBehaviour<ArenaUIMain>.Instance.arenaCanvasGroup.blocksRaycasts = true;
            SingletonMonoBehaviour<ArenaUIMain>.Instance.HideSortie();
            SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);

        }
    }

    /// <summary>
    /// Handler for picking a target for preSummonUnit. A press on nothing, or on a character
    /// without a spell object, cancels; a unit that preSummonUnit's camp may not target, or a pick
    /// SpellManager rejects, shows Error_2005 and keeps waiting; a valid pick fires trigger a0101
    /// with the target and, online, sends the put-card request.
    /// </summary>
    public void InputSelectTarget()
    {
        if (GetTouchDown())
        {
            // This local variable hides the field of the same name, so the field keeps its old
            // value.
            CharacterObject targetCharacter = GetCharacterAtPoint(touchPoint);

            if (targetCharacter == null || targetCharacter.spellObject == null)
            {
                this.CancelSelectTarget();

            }
            else if (targetCharacter is UnitObject && !(targetCharacter as UnitObject).IsAvailableTargeting(this.preSummonUnit.userCamp.camp)) {

                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2005);
            }
            else if (!Singleton<SpellManager>.Instance.AvailableSelectTypeSpell(preSummonUnit, targetCharacter)) {
                SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2005);
            }
            else {
                // Idle input and the card lock are restored before the trigger fires.
                this.SetBasicInput();
                SingletonMonoBehaviour<InputManager>.Instance.InputCardLock = false;
                this.touchMode = eTouchMode.None;

                Singleton<SpellManager>.Instance.GenerateTrigger(this.preSummonUnit, eSpellTrigger.a0101, 0, this.preSummonUnit.userCamp.camp, targetCharacter.spellObject, false);

                SingletonMonoBehaviour<ArenaUIMain>.Instance.arenaCanvasGroup.blocksRaycasts = true;
                SingletonMonoBehaviour<ArenaUIMain>.Instance.HideSortie();
                SingletonMonoBehaviour<SequenceManager>.Instance.QueueLock(false);

                if (StaticVariable.isNet)
                {

					ProtoBufInGame_Card.ProtoInGame_Card packet = new ProtoBufInGame_Card.ProtoInGame_Card();
					packet.packet_index = (int) ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.ePut_Card;
					packet.proto_put_card_req = new ProtoBufInGame_Card.ProtoInGame_Card.ProtoPutCard_Req();
					packet.proto_put_card_req.card_uuid = this.preSummonUnit.guid.ToString();

                    // positionLine and positionIdx still hold the placement from the drag that put
                    // the unit down, since nothing in between overwrites them.
                    packet.proto_put_card_req.line = this.positionLine;
                    packet.proto_put_card_req.position_idx = this.positionIdx;
                    packet.proto_put_card_req.target_card_uuid = targetCharacter.guid.ToString();
                    // eAlreadySummon marks the unit as already on the board, unlike the
                    // eNeedSummon sent by OnCardUp.
                    packet.proto_put_card_req.summon_state = ProtoCommon.EnumSummonState.eAlreadySummon;
					
					FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Card, packet);
					SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);

                }

                this.preSummonUnit = null;
                this.unitSelectTypeCard = null;
            }

        }
    }

    /// <summary>
    /// Draws one card from the camp's deck into its hand. A full hand returns at once without
    /// refreshing the button; an empty deck draws nothing, but the button is still refreshed.
    /// </summary>
    public void GetCard(eCamp camp)
    {
		if(SingletonMonoBehaviour<CardManager>.Instance.activeCard[(int) camp].Count >= GameDefine.MAX_HAND_CARD_COUNT) {
			return ;
		}

        var camp_index = ExtensionCamp.Code(camp);
		if (Singleton<CampController>.Instance.campObjects[camp_index].unitDeck.Count > 0)
        {
            SingletonMonoBehaviour<CardManager>.Instance.AddCardToHand(Singleton<CampController>.Instance.GetCardFromDeck(camp));
        }
		
		this.CheckCardDrawButton();
    }

    /// <summary>
    /// Deletes the card and refreshes the draw button, whose visibility depends on hand size.
    /// </summary>
    public void RemoveCard(CardObject cardObject, int line)
    {
        SingletonMonoBehaviour<CardManager>.Instance.DeleteCard(cardObject);
		this.CheckCardDrawButton();
	}

    /// <summary>
    /// Undoes the holding of a card, and is safe to call when nothing is held. It sends the cancel
    /// gesture, removes the placeholder, unlocks board input and hides every cursor and tooltip;
    /// then, if a card is held, it restores raycasts and, while pushCard is set, reinserts the card
    /// at its old slot in the hand.
    /// </summary>
    public void ReturnCard()
    {
        // Refreshes the card borders before anything else.
        SingletonMonoBehaviour<CardManager>.Instance.BorderUpdate();

		// Cancel is sent only online, on the player's own turn, with a card held, and never while
		// observing or replaying.
		if(StaticVariable.isNet && cardObject != null && Singleton<TurnManager>.Instance.myTurn && !StaticVariable.isObserve && !StaticVariable.isReplay) {
				
				ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
				packet.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eAll_Cancel;
                packet.proto_all_cancel_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoAllCancel_Req();
                packet.proto_all_cancel_req.req = 0;
						
				FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
				SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);	
		}

        if (emptyCard.emptyObject != null)
        {
            // Destroy takes effect at the end of the frame, so the placeholder still holds its
            // slot when the card is reinserted below; the card takes that index and the
            // placeholder then drops out.
            Destroy(emptyCard.emptyObject);
            emptyCard.emptyObject = null;
            emptyCard.cardObject = null;
        }

        this.gestureCharacter = null;

        InputUnitLock = false;
        this.HideCursor();
        this.HideManaInfo();
        this.positionCursor.HideCursor();
        SingletonMonoBehaviour<ArenaUIMain>.Instance.ClearToolTip();
        SingletonMonoBehaviour<ArenaUIMain>.Instance.HidePointMessageBox();
        ExObject.SetActive(SingletonMonoBehaviour<CharacterManager>.Instance.positionIndicate, false);

        if (this.cardObject == null)
        {
            return;
        }

        this.cardObject.canvasGroup.blocksRaycasts = true;
        
        // A card without a spell object turns raycasts back on for both hands, because its own
        // hand cannot be looked up.
        if (this.cardObject.spellObject == null)
        {
            this.cardObject = null;
            for(int i=0 ; i < handObjects.Count ; i ++)
                this.handObjects[i].cardPivotCanvasGroup.blocksRaycasts = true;
            return;
        }

        this.handObjects[ExtensionCamp.Code(this.cardObject.userCamp.camp)].cardPivotCanvasGroup.blocksRaycasts = true;

        // Without pushCard the card was already put back by an earlier call, so it is only
        // released here and not moved again.
        if (!this.pushCard)
        {
			this.cardObject = null;
            return;
        }

        this.pushCard = false;
        // Back under the hand pivot at the saved index, at scale 1 and with its description
        // hidden.
        this.cardObject.transform.SetParent(this.handObjects[ExtensionCamp.Code(this.cardObject.userCamp.camp)].cardPivot.transform, false);
        this.cardObject.transform.SetSiblingIndex(this.siblingIndex);
        this.RestoreCardShape(this.cardObject);
        this.cardObject.DescriptionActivation(false);
    }

    /// <summary>
    /// The preview copy shown while a card is pressed in observe or replay mode; it is removed on
    /// release.
    /// </summary>
    CardObject replayCard = null;

    /// <summary>
    /// Removes the preview copy and clears the tooltip.
    /// </summary>
    public void OnReplayCardUp(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
        if (this.replayCard != null)
        {
            SingletonMonoBehaviour<CardManager>.Instance.RemoveCard(this.replayCard);
            this.replayCard = null;
        }

		SingletonMonoBehaviour<ArenaUIMain>.Instance.ClearToolTip();	
    }

    /// <summary>
    /// Builds a preview copy of the pressed card in replay mode, or in observe mode for Camp1
    /// cards. The copy uses the table's attack and health but the card's current cost, and sits at
    /// the same offset OnCardDown uses.
    /// </summary>
    public void OnReplayCardDown(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
		if (this.replayCard != null)
        {
            SingletonMonoBehaviour<CardManager>.Instance.RemoveCard(this.replayCard);
        }

		CardObject cardObject = argObj.GetComponent<CardObject>();
        if((StaticVariable.isObserve && cardObject.userCamp.camp == eCamp.Camp1) || StaticVariable.isReplay) {
			CardTable.CardTuple card = Singleton<TableManager>.Instance.cardTable[cardObject.identity];
			this.replayCard = SingletonMonoBehaviour<CardManager>.Instance.CreateCardShape(card);
			this.replayCard.DescriptionActivation(true);
            this.replayCard.DisableBorder();
			this.replayCard.Initialize(card, card.at, card.hp, cardObject.cost);
			this.replayCard.CheckDescription(ExtensionCamp.Code(cardObject.userCamp.camp));

			this.replayCard.transform.SetParent(this.handCardViewPivot[ExtensionCamp.Code(cardObject.userCamp.camp)].transform, false);

			float localPositionX;
			if(ExtensionCamp.Code(cardObject.userCamp.camp) == 0) { 
				// The offset repeats every half of the hand maximum. With a maximum of 10, index 7
				// gives 7 % 5 = 2, so x is -200 for camp code 0 and 80 otherwise.
				localPositionX = argObj.transform.GetSiblingIndex() % (GameDefine.MAX_HAND_CARD_COUNT / 2) * 100f * -1 ;
			}
			else {
				localPositionX = argObj.transform.GetSiblingIndex() % (GameDefine.MAX_HAND_CARD_COUNT / 2) * 40f * 1;
			}
			this.replayCard.transform.localPosition = new Vector3( localPositionX, 0f, 0f);
			this.replayCard.transform.localScale = cardObject.transform.localScale;

			this.SetTooltip(cardObject.identity, this.replayCard, ExtensionCamp.Code(cardObject.userCamp.camp));
		}
    }

    /// <summary>
    /// Release handler for hand cards. ReturnCard runs first, so the card always goes back to the
    /// hand visually; if posibleUseCard is set on the player's turn, the play is then checked and
    /// sent online or applied locally. A release over the board that cannot be played only re-sorts
    /// the units to close the gap the drag opened.
    /// </summary>
    public void OnCardUp(GameObject argObj, PointerEventData argEventData)
    {
        this.cardObject = argObj.GetComponent<CardObject>();
        this.ReturnCard();

        // ReturnCard has already run, so a locked or missing card just ends here.
        if (InputCardLock || cardObject == null)
        {
            this.cardObject = null;
            return;
        }

        if (this.posibleUseCard && Singleton<TurnManager>.Instance.myTurn)
        {
            // Stays true unless a unit card has a target-picking ability that currently has a
            // valid target; only in that case is the unit placed locally first so its target can
            // be picked next.
            bool unitSelectType = true;


            if (this.cardObject.entity.type == (int)eCardType.SpellCard) { // Spell Type
                if (Singleton<SpellManager>.Instance.IsSelectType(this.cardObject.spellObject)) {
                    // A target-picking spell needs the targetCharacter chosen during the drag and
                    // fails with Error_2005 without one; other spells are checked on their own and
                    // fail with Error_2006.
                    if (Singleton<SpellManager>.Instance.AvailableSpell(this.cardObject.spellObject, this.targetCharacter) == false) {
                        this.cardObject = null;
                        SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2005);
                        return;
                    }
                    
                }
                else if (Singleton<SpellManager>.Instance.AvailableSpell(this.cardObject.spellObject) == false) {
                    SingletonMonoBehaviour<ErrorController>.Instance.ShowErrorMessage(ErrorController.eMessageType.Error_2006);
                    this.cardObject = null;
                    return;
                }
            
            }
            else if (this.cardObject.entity.type == (int)eCardType.UnitCard) { // Unit Type
                if (this.cardObject.spellObject.IsUnitSelectType() && Singleton<SpellManager>.Instance.AvailableSelectTypeSpell(cardObject.spellObject)) {
                    unitSelectType = false;
                }
            
            }

            if (StaticVariable.isNet)
            {

                if (unitSelectType) {
                    ProtoBufInGame_Card.ProtoInGame_Card packet = new ProtoBufInGame_Card.ProtoInGame_Card();
                    packet.packet_index = (int) ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.ePut_Card;
                    packet.proto_put_card_req = new ProtoBufInGame_Card.ProtoInGame_Card.ProtoPutCard_Req();
                    packet.proto_put_card_req.card_uuid = this.cardObject.guid.ToString();

                    packet.proto_put_card_req.line = this.positionLine;
                    packet.proto_put_card_req.position_idx = this.positionIdx;
                    packet.proto_put_card_req.summon_state = ProtoCommon.EnumSummonState.eNeedSummon;
                    // A play without a target sends an empty target id.
                    if(this.targetCharacter == null) {
                        packet.proto_put_card_req.target_card_uuid = string.Empty;
                    }
                    else {
                        packet.proto_put_card_req.target_card_uuid = this.targetCharacter.guid.ToString();
                    }


                    FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Card, packet);
                    SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);

                    lastInputState = LastInputState.ePutCard;
                }
                else {
					
                    this.unitSelectTypeCard = new InnerClassUsedCard();
                    this.unitSelectTypeCard.spellObject = this.cardObject.spellObject;
					unitSelectTypeCard.lastHandPosition = this.cardObject.transform.parent;
                    // The unit is placed locally at the chosen line and slot with the card's base
                    // stats and its own guid; the last argument is true here because
                    // unitSelectType is false.
                    SingletonMonoBehaviour<CardManager>.Instance.PutCard2(this.cardObject.identity, this.cardObject.userCamp.camp, this.positionLine, this.positionIdx, this.cardObject.baseAT, this.cardObject.baseHP, this.cardObject.cost, this.cardObject.guid.ToString(), !unitSelectType);
                    // The card is pushed far off-screen instead of destroyed, so it remains
                    // available to the target-picking step.
                    this.cardObject.gameObject.transform.localPosition = new Vector3(100000f, 0f, 0f);
                    
                }
            }
            else
            {
                // Offline, every target-picking unit card is recorded, without the availability
                // check made online, and every play is applied through PutCard2 with a new guid.
                if (this.cardObject.entity.type == (int)eCardType.UnitCard && this.cardObject.spellObject.IsUnitSelectType()) {
					this.unitSelectTypeCard = new InnerClassUsedCard();
					this.unitSelectTypeCard.spellObject = this.cardObject.spellObject;
					unitSelectTypeCard.lastHandPosition = this.cardObject.transform.parent;
				}

                SingletonMonoBehaviour<CardManager>.Instance.PutCard2(this.cardObject.identity, this.cardObject.userCamp.camp, this.positionLine, this.positionIdx, this.cardObject.baseAT, this.cardObject.baseHP, this.cardObject.cost, System.Guid.NewGuid().ToString(), !unitSelectType);
            }
        }
        else if (isUnitArea)
        {
            // Closes the gap that UnitPositionSortExceptIndex opened during the drag.
            SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort();
        }

        this.cardObject = null;
    }

    /// <summary>
    /// Called at the start of every Update as a fallback for releases. In observe or replay mode a
    /// release removes the preview copy; otherwise a release returns a card still held, and also
    /// returns a card that OnCardDown stopped tracking but whose placeholder is still in the hand
    /// with its raycasts off.
    /// </summary>
    public void InvalidCardTouchProcess()
    {
        if (StaticVariable.isReplay || StaticVariable.isObserve) {
            if (InputManager.GetTouchUp()) {
                if (this.replayCard != null)
                {
                    SingletonMonoBehaviour<CardManager>.Instance.RemoveCard(this.replayCard);
                    this.replayCard = null;
                }
            }
        }
        else {
            if (InputManager.GetTouchUp() && this.cardObject != null)
            {
                this.ReturnCard();
                this.cardObject = null;
            }

            if (InputManager.GetTouchUp() && this.cardObject == null && this.pushCard &&
                    this.emptyCard.emptyObject != null && this.emptyCard.cardObject != null &&
                    this.emptyCard.cardObject.canvasGroup.blocksRaycasts == false)
            {
                // The card is taken from the placeholder record because cardObject was already
                // cleared.
                this.cardObject = this.emptyCard.cardObject;
                this.ReturnCard();
                this.cardObject = null;
            }
        }
    }

    /// <summary>
    /// Press handler for hand cards. It leaves a placeholder at the card's slot, moves the card to
    /// the view pivot, shows its description and tooltip, locks board input and turns off raycasts
    /// on the card and its hand, so later pointer events reach what lies under the held card.
    /// </summary>
    public void OnCardDown(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
		// A card press always disarms any unit attack.
		attackCharacter = null;

        if (touchMode == eTouchMode.TargetSelect)
        {
            return;
        }
        CardObject cardObject = argObj.GetComponent<CardObject>();
        // Online, Camp2 cards cannot be picked up.
        if (cardObject.userCamp.camp == eCamp.Camp2 && StaticVariable.isNet)
        {
            return;
        }
        if (InputCardLock)
        {
            return;
        }

        this.cardObject = cardObject;
		this.siblingIndex = argObj.transform.GetSiblingIndex();
		
        // An empty RectTransform at the same index keeps the hand layout from closing up while the
        // card is away.
        this.emptyCard.emptyObject = new GameObject();
        this.emptyCard.emptyObject.AddComponent<RectTransform>();
        this.emptyCard.emptyObject.transform.SetParent(argObj.transform.parent, false);
        this.emptyCard.emptyObject.transform.SetSiblingIndex(this.siblingIndex);
        this.emptyCard.cardObject = this.cardObject;

        argObj.transform.SetParent(this.handCardViewPivot[ExtensionCamp.Code(cardObject.userCamp.camp)].transform, false);

        float localPositionX;
        if (ExtensionCamp.Code(cardObject.userCamp.camp) == 0) { 
            // The same repeating offset as the preview copy, 100 pixels per step to the left for
            // camp code 0 and 40 to the right otherwise.
            localPositionX = this.siblingIndex % (GameDefine.MAX_HAND_CARD_COUNT / 2) * 100f * -1 ;
        }
        else {
            localPositionX = this.siblingIndex % (GameDefine.MAX_HAND_CARD_COUNT / 2) * 40f * 1;
        }
        argObj.transform.localPosition = new Vector3( localPositionX, 0f, 0f);
		cardObject.CheckDescription(ExtensionCamp.Code(cardObject.userCamp.camp));
		
		cardObject.DescriptionActivation(true);
        ExObject.SetActive(cardObject.cardBorder, false);
        InputUnitLock = true;
        cardObject.canvasGroup.blocksRaycasts = false;
		
		handObjects[ExtensionCamp.Code(cardObject.userCamp.camp)].cardPivotCanvasGroup.blocksRaycasts = false;

        // pushCard starts the held state that OnCardDrag needs; posibleUseCard starts false until
        // a drag finds a legal placement.
        this.pushCard = true;
        this.posibleUseCard = false;

        SetTooltip(this.cardObject.identity, this.cardObject, ExtensionCamp.Code(cardObject.userCamp.camp));


        // 카드 누른 상태 이펙트 추가.
		if(StaticVariable.isNet && Singleton<TurnManager>.Instance.myTurn && !StaticVariable.isObserve && !StaticVariable.isReplay) {
			ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
			packet.packet_index = (int) ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.ePick_Something;
			packet.proto_pick_something_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoPickSomething_Req();
            packet.proto_pick_something_req.something_type = ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumSomethingType.eCard;
			packet.proto_pick_something_req.something_uuid= this.cardObject.guid.ToString();
			
			FreeNet.CPacket cPacket = ProtocolUtility.MakePacket( ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
			SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);
		}

        // A card that cannot be used stays lifted but is no longer tracked, so drags ignore it;
        // the release still returns it through OnCardUp or through the placeholder branch of
        // InvalidCardTouchProcess.
        if (!cardObject.IsAvailableCard())
        {
            this.cardObject = null;
            // On the player's turn, for Camp1 cards, a cost above available elixir for unit cards,
            // or above available mana for spell cards, opens the message box with true or false
            // respectively.
            if (cardObject.userCamp.camp == eCamp.Camp1 && Singleton<TurnManager>.Instance.myTurn)
            {
                if (cardObject.type == eCardType.UnitCard || cardObject.type == eCardType.UnitCard_Legend)
                {
                    if (cardObject.entity.cost > Singleton<CampController>.Instance.campObjects[ExtensionCamp.Code(cardObject.userCamp.camp)].availableElixir)
                    {
                        SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowPointMassageBox(true);
                    }
                }
                else if (cardObject.type == eCardType.SpellCard)
                {
                    if (cardObject.entity.cost > Singleton<CampController>.Instance.campObjects[ExtensionCamp.Code(cardObject.userCamp.camp)].availableMana)
                    {
                        SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowPointMassageBox(false);
                    }
                }
            }
        }
	}

	/// <summary>
	/// Clears the tooltips and shows one per distinct trigger, condition and command among the
	/// card's spells, in that order. Keys are tooltip_ plus the enum name, and keys with no text
	/// are skipped; for example, two spells sharing a trigger yield one trigger tooltip.
	/// </summary>
	public void SetTooltip(string cardIndex, CardObject card, int camp )
	{
        List<eSpellCommand> commandList = new List<eSpellCommand>();
        List<eSpellTrigger> triggerList = new List<eSpellTrigger>();
        List<eSpellCondition> conditionList = new List<eSpellCondition>();

	    List<SpellTable.SpellTuple> spellList = Singleton<SpellManager>.Instance.GetCardSpell(cardIndex);
	    // A null spell list ends the loop at once and leaves all three lists empty.
	    for(int i = 0 ; spellList != null && i < spellList.Count ; i++) {
	        if( commandList.Contains(spellList[i].command) == false) {
				commandList.Add(spellList[i].command);
			}

			if (triggerList.Contains(spellList[i].trigger) == false) {
				triggerList.Add(spellList[i].trigger);
            }

	        if( conditionList.Contains(spellList[i].condition) == false) {
				conditionList.Add(spellList[i].condition);
			}
	    }

		float positionX;

		SingletonMonoBehaviour<ArenaUIMain>.Instance.ClearToolTip();

		// Camp code 0 places tooltips 300 units to the left of the card, and any other code 300 to
		// the right.
		if( camp == 0) {
			positionX = -300f;
		}
		else {
			positionX = 300f;
		}

        float positionY = 190f;

		// Unit cards also show their attack type at y 210 and push the tooltips up from 190 to
		// 230.
		if (Singleton<TableManager>.Instance.cardTable[cardIndex].type == (int)eCardType.UnitCard) {
			SingletonMonoBehaviour<ArenaUIMain>.Instance.ShowAttackType(card.transform, new Vector3(positionX, 210f, 0f), 1f, cardIndex);
			positionY = 230f;
        }

        for( int i=0; i < triggerList.Count; i++) {
            string tooltipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", triggerList[i].ToString()));

            if (string.IsNullOrEmpty(tooltipString) == false) {
				SingletonMonoBehaviour<ArenaUIMain>.Instance.AddToolTip(card.transform, new Vector3(positionX, positionY), 1f, tooltipString);
            }
        }

		for (int i = 0; i < conditionList.Count; i++) {
          	string tooltipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", conditionList[i].ToString()));
           	if (string.IsNullOrEmpty(tooltipString) == false) {
				SingletonMonoBehaviour<ArenaUIMain>.Instance.AddToolTip(card.transform, new Vector3(positionX, positionY), 1f, tooltipString);
            }
        }

		for(int i=0 ; i < commandList.Count; i++) {
			string tooltipString = Singleton<LanguageController>.Instance.GetString(eLanguageGroup.SpellToolTip, string.Format("tooltip_{0}", commandList[i].ToString()));
			if(string.IsNullOrEmpty(tooltipString) == false) {
				SingletonMonoBehaviour<ArenaUIMain>.Instance.AddToolTip(card.transform, new Vector3(positionX, positionY), 1f, tooltipString);
			}
		}
	}

	/// <summary>
	/// Chooses the slot nearest the pointer across both lines of the card's team. A line with n
	/// units offers n + 1 slots, one interval apart, running in world x from +interval*n/2 downward
	/// at the line pivot's height and depth; each slot is projected to screen and the closest one
	/// wins. With n = 2, the slots lie at x = I, 0 and -I.
	/// </summary>
	private void SetUnitLineAndPosition(Vector2 mousePosition, out int unitLine, out int unitPosition) {
        unitLine = 0;
        unitPosition = 0;
        float minValue = float.MaxValue;

        for (int lineIndex = 0; lineIndex < 2; lineIndex++) {
            Transform unitPositionPivot = SingletonMonoBehaviour<CharacterManager>.Instance.unitPositionPivot[ExtensionCamp.TeamCode(this.cardObject.userCamp.camp)][lineIndex].transform;

            var unitLineCount = SingletonMonoBehaviour<UnitManager>.Instance.unitLineInfo[ExtensionCamp.TeamCode(this.cardObject.userCamp.camp)][lineIndex].Count;
            var startPositionX = (UnitManager.UnitPositionInterval * unitLineCount) / 2.0f;
            

            for (int positionIndex = 0; positionIndex < unitLineCount + 1; positionIndex++) {
                Vector3 pointPosition = Camera.main.WorldToScreenPoint(new Vector3(startPositionX - (positionIndex * UnitManager.UnitPositionInterval), unitPositionPivot.position.y, unitPositionPivot.position.z));
                
                // The comparison is strict, so on a tie the earlier line and slot are kept.
                if (minValue > Vector3.Distance(mousePosition, pointPosition)) {
                    minValue = Vector3.Distance(mousePosition, pointPosition);
                    unitPosition = positionIndex;
                    unitLine = lineIndex;
                }
            }
            
        }
    }

    /// <summary>
    /// Drag handler for a held card. It acts only on the owner's turn with a tracked card, and
    /// posibleUseCard is recomputed on every event. Over the board, if the card is affordable, it
    /// follows the pointer at scale 0.26 and shows either a placement slot or a spell target; when
    /// the card moves back over the hand, the board display is undone once.
    /// </summary>
    public void OnCardDrag(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
        // The error is cleared on every drag event, so an error set here lasts only until the next
        // one, and a release reads the latest.
        SingletonMonoBehaviour<ErrorController>.Instance.Reset();

        if (InputCardLock)
        {
            return;
        }

        if (!pushCard)
        {
            return;
        }

        if (this.cardObject == null)
        {
            return;
        }

        if (Singleton<TurnManager>.Instance.GetCurrentCamp() != cardObject.userCamp.camp && StaticVariable.isNet)
        {
            return;
        }

        if (!Singleton<TurnManager>.Instance.myTurn)
        {
            return;
        }

        this.posibleUseCard = false;

        if (this.isUnitArea)
        {
            if (tmpUnitArea != this.isUnitArea)
            {
                SingletonMonoBehaviour<ArenaUIMain>.Instance.VisibleTooltip(false);
            }

            // Only UnitCard and SpellCard types pass, and only with enough elixir or mana
            // respectively; otherwise nothing moves in this event and posibleUseCard stays false.
            if ((this.cardObject.type == eCardType.UnitCard && Singleton<CampController>.Instance.GetUserCamp(this.cardObject.userCamp.camp).availableElixir >= this.cardObject.cost) ||
                (this.cardObject.type == eCardType.SpellCard && Singleton<CampController>.Instance.GetUserCamp(this.cardObject.userCamp.camp).availableMana >= this.cardObject.cost))
            {
                Vector3 localPosition = SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCamera.ScreenToWorldPoint(argEventData.position);

                this.cardObject.transform.localScale = new Vector3(0.26f, 0.26f, 0.26f);
                // The card sits at the canvas plane distance in front of the UI camera, so it
                // follows the pointer in screen space.
                this.cardObject.transform.position = new Vector3(localPosition.x, localPosition.y, localPosition.z +
                    SingletonMonoBehaviour<ArenaUIMain>.Instance.uiCanvas.planeDistance);

                switch (this.cardObject.type)
                {
                    case eCardType.UnitCard:
                        this.delegateUnitLineAndPosition(argEventData.position, out this.positionLine, out this.positionIdx);

                        this.ShowManaInfo();
                        this.manaInfo.transform.position = this.cardObject.transform.position + Vector3.up * 2.5f;

                        var count = SingletonMonoBehaviour<UnitManager>.Instance.unitLineCount[ExtensionCamp.TeamCode(this.cardObject.userCamp.camp)][this.positionLine];
                        PositionCursor.ePositionType positionType = PositionCursor.ePositionType.Row_0;

                        if (this.positionLine == 1)
                        {
                            if (Singleton<CampController>.Instance.GetUserCamp(this.cardObject.userCamp.camp).availableElixir >= this.cardObject.cost + 1)
                            {
                                positionType = PositionCursor.ePositionType.Row_1_Green;
                                this.manaInfo.SetMana(this.cardObject.cost + 1, ManaInfo.eManaInfoColorType.Type_Posible);
                            }
                            else
                            {
                                positionType = PositionCursor.ePositionType.Row_1_Red;
                                this.manaInfo.SetMana(this.cardObject.cost + 1, ManaInfo.eManaInfoColorType.Type_Imposible);
                            }
                        }
                        else
                        {
                            this.manaInfo.SetMana(this.cardObject.cost);
                        }

                        // A full line hides the cursor and re-sorts the units, leaving
                        // posibleUseCard false.
                        if (count < UnitManager.unitMaxCount[this.positionLine])
                        {
                            this.positionCursor.ShowCursor(positionType);
                            if (ExtensionCamp.GetTeam(this.cardObject.userCamp.camp) == eTeam.Team2)
                            {
                                // Team2 slots are counted from the other end; with 2 units, slot 0
                                // becomes 2.
                                this.positionIdx = count - this.positionIdx;
                            }
                            Transform unitPositionPivot = SingletonMonoBehaviour<CharacterManager>.Instance.unitPositionPivot[ExtensionCamp.TeamCode(this.cardObject.userCamp.camp)][this.positionLine].transform;

                            // The cursor x is local to the line pivot: -(I*n/2) + I*index. With n
                            // = 2, slot 0 is at -I and slot 2 at +I.
                            float startPositionX = -(UnitManager.UnitPositionInterval * count / 2.0f) + UnitManager.UnitPositionInterval * this.positionIdx;
                            this.positionCursor.transform.position = unitPositionPivot.TransformPoint(new Vector3(startPositionX, 0f, 0f));

                            // Opens a gap at the chosen slot so the cursor shows where the unit
                            // will go.
                            SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSortExceptIndex(this.positionIdx, this.positionLine, this.cardObject.userCamp.camp);
                            if (positionType != PositionCursor.ePositionType.Row_1_Red)
                            {
                                this.posibleUseCard = true;
                            }
                            else
                            {
                                SingletonMonoBehaviour<ErrorController>.Instance.Set(ErrorController.eMessageType.Error_3001);
                            }
                        }
                        else
                        {
                            SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort();
                            this.positionCursor.HideCursor();
                        }

                        ExObject.SetActive(SingletonMonoBehaviour<CharacterManager>.Instance.positionIndicate, true);
                        break;
                    case eCardType.SpellCard:
                        targetCharacter = null;
                        this.selectedTarget = null;
                        // A target-picking spell is playable only while the pointer is over a
                        // character that AvailableSpell accepts; the arrow starts at the owner's
                        // hero, while the gesture packet always names the Camp1 hero as its start.
                        if (this.cardObject.spellObject.IsUnitSelectType())
                        {
                            this.posibleUseCard = false;

                            bool active = false;
                            var character = GetCharacterAtPoint(argEventData.position);
                            if (character != null)
                            {
                                this.selectedTarget = character;

                                if (Singleton<SpellManager>.Instance.AvailableSpell(this.cardObject.spellObject, character))
                                {
                                    active = ShowTargetCursor(character, true);
                                    this.targetCharacter = character;

                                    this.posibleUseCard = true;
                                    if (StaticVariable.isNet)
                                    {
                                        if (this.gestureCharacter == null ||
                                            this.gestureCharacter != this.targetCharacter)
                                        {
                                            if (!StaticVariable.isObserve && !StaticVariable.isReplay)
                                            {
                                                ProtoBufInGame_Gesture.ProtoInGame_Gesture packet = new ProtoBufInGame_Gesture.ProtoInGame_Gesture();
                                                packet.packet_index = (int)ProtoBufInGame_Gesture.ProtoInGame_Gesture.EnumPacketIndex.eTouch_Start;
                                                packet.proto_touch_start_req = new ProtoBufInGame_Gesture.ProtoInGame_Gesture.ProtoTouchStart_Req();
                                                packet.proto_touch_start_req.start_uuid = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(ExtensionCamp.Code(eCamp.Camp1)).guid.ToString();
                                                packet.proto_touch_start_req.end_uuid = targetCharacter.guid.ToString();
                                                packet.proto_touch_start_req.x = (int)argEventData.position.x;
                                                packet.proto_touch_start_req.y = (int)argEventData.position.y;

                                                FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Gesture, packet);
                                                SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);

                                                gestureCharacter = targetCharacter;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    active = ShowTargetCursor(character, false);
                                }

                                this.ShowArrowIndicate(SingletonMonoBehaviour<HeroManager>.Instance.GetHero(this.cardObject.userCamp.camp), character);
                            }
                            else
                            {
                                RaycastHit hit;
                                int layerMask = 1 << LayerMask.NameToLayer("Layer_Map");

                                Ray ray = Camera.main.ScreenPointToRay(argEventData.position);

                                if (Physics.Raycast(ray, out hit, 100f, layerMask))
                                {
                                    this.ShowArrowIndicate(SingletonMonoBehaviour<HeroManager>.Instance.GetHero(this.cardObject.userCamp.camp), hit.point);
                                }
                            }

                            if (!active && this.targetCursor.gameObject.activeInHierarchy)
                            {
                                this.HideCursor();
                            }

                        }
                        else
                        {
                            // A spell without a target is playable anywhere over the board once it
                            // is affordable.
                            this.posibleUseCard = true;
                        }
                        break;
                }
            }
        }
        else
        {
            // Runs only on the event that brings the card back over the hand; it restores the held
            // position and scale, hides the board cursors and mana, closes the unit gap and shows
            // the tooltips again.
            if (tmpUnitArea != this.isUnitArea)
            {
                this.cardObject.transform.localPosition = new Vector3(-(this.siblingIndex % (GameDefine.MAX_HAND_CARD_COUNT / 2)) * 100f, 0f, 0f);
                this.RestoreCardShape(this.cardObject);

                this.HideArrowIndicate();
                this.positionCursor.HideCursor();
                this.HideManaInfo();
                SingletonMonoBehaviour<UnitManager>.Instance.UnitPositionSort();

                SingletonMonoBehaviour<ArenaUIMain>.Instance.VisibleTooltip(true);

                ExObject.SetActive(SingletonMonoBehaviour<CharacterManager>.Instance.positionIndicate, false);
            }

        }

        // Remembered so the next event can tell whether the card crossed between hand and board.
        tmpUnitArea = isUnitArea;

    }

    /// <summary>
    /// Online, a request is sent only on the player's turn, when drawCardCount is 0 and Camp1 has
    /// at least DRAW_CARD_COST elixir; offline, a card is drawn at once for the Camp1 hero's camp
    /// with no cost check.
    /// </summary>
    public void OnDrawCardButton(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
        if (StaticVariable.isNet)
        {
            if (!Singleton<TurnManager>.Instance.myTurn)
            {
                return;
            }

            if (Singleton<CampController>.Instance.GetUserCamp(eCamp.Camp1).drawCardCount > 0)
            {
                return;
            }

            if (Singleton<CampController>.Instance.GetUserCamp(eCamp.Camp1).availableElixir < GameDefine.DRAW_CARD_COST)
            {
                return;
            }
				
            ProtoBufInGame_Card.ProtoInGame_Card packet = new ProtoBufInGame_Card.ProtoInGame_Card();
            packet.packet_index = (int)ProtoBufInGame_Card.ProtoInGame_Card.EnumPacketIndex.eGet_Card;
            packet.proto_get_card_req = new ProtoBufInGame_Card.ProtoInGame_Card.ProtoGetCard_Req();
            // The request carries the value 1 in its type field.
            packet.proto_get_card_req.type = 1;
            FreeNet.CPacket cPacket = ProtocolUtility.MakePacket(ProtoHeaderPackage.EnumPacketGroup.ePacket_Group_InGame_Card, packet);
            SingletonMonoBehaviour<CNetworkManager>.Instance.send(CNetworkManager.eServer.RoomServer, cPacket);


        }
        else
        {
            HeroObject targetCharacter = SingletonMonoBehaviour<HeroManager>.Instance.GetHero(eCamp.Camp1);
            this.GetCard(targetCharacter.userCamp.camp);
        }

    }


    /// <summary>
    /// Toggles the emotion panel and locks board input while it is open: a hidden panel gives lock
    /// true and the panel is shown, an open one gives lock false and it is hidden. It does nothing
    /// while a placed unit is waiting for its target.
    /// </summary>
    public void OnHeroClick(GameObject argObj, UnityEngine.EventSystems.PointerEventData argEventData)
    {
        if (this.unitSelectTypeCard != null) {
            return;
        }
        this.InputUnitLock = !SingletonMonoBehaviour<ArenaUIMain>.Instance.emotionObject.activeInHierarchy;
        ExObject.SetActive(SingletonMonoBehaviour<ArenaUIMain>.Instance.emotionObject, !SingletonMonoBehaviour<ArenaUIMain>.Instance.emotionObject.activeInHierarchy);

    }

    /// <summary>
    /// Finds the character under a screen point. It casts a 50-unit physics ray on the unit layers,
    /// and on a miss searches UI hits for an object named Panel_Character_Mask and takes the
    /// CharacterObject above it, using the mouse on Windows and each touch elsewhere. A character
    /// without a spell object, or with HP of 0 or less, counts as nothing.
    /// </summary>
    public CharacterObject GetCharacterAtPoint(Vector3 point) {
        RaycastHit hit;
        CharacterObject characterObject = null;
        Ray ray = Camera.main.ScreenPointToRay(point);

        // The physics hit takes priority; the UI search runs only when no unit collider is hit.
        if (Physics.Raycast(ray, out hit, 50f, this.layerMask)) {
            characterObject = hit.transform.gameObject.GetComponent<CharacterObject>();


        }
        else if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsPlayer) {
            if( EventSystem.current.IsPointerOverGameObject()) {

                PointerEventData pointerEventData = new PointerEventData(EventSystem.current);
                pointerEventData.position = new Vector2(touchPoint.x, touchPoint.y);
                List<RaycastResult> results = new List<RaycastResult>();

                EventSystem.current.RaycastAll(pointerEventData, results);

                for (int i = 0; i < results.Count; i++) {
                    if (results[i].gameObject.name.Equals("Panel_Character_Mask")) {
                        characterObject = results[i].gameObject.GetComponentInParent<CharacterObject>();
                        break;
                    }
                }

            }
        }
        else {
            foreach (var touch in Input.touches) {
                var fingerID = touch.fingerId;
                if (EventSystem.current.IsPointerOverGameObject(fingerID)) {

                    PointerEventData pointerEventData = new PointerEventData(EventSystem.current);
                    pointerEventData.position = new Vector2(touchPoint.x, touchPoint.y);
                    List<RaycastResult> results = new List<RaycastResult>();

                    EventSystem.current.RaycastAll(pointerEventData, results);

                    for (int i = 0; i < results.Count; i++) {
                        if (results[i].gameObject.name.Equals("Panel_Character_Mask")) {
                            characterObject = results[i].gameObject.GetComponentInParent<CharacterObject>();
                            break;
                        }
                    }
                }

                // Stops at the first touch that yields a character.
                if (characterObject != null) {
                    break;
                }
            }
        }

        if (characterObject != null) {
            if (characterObject.spellObject == null || characterObject.CurHP <= 0) {
                return null;
            }
        }
        

        return characterObject;
    }

    /// <summary>
    /// Shows the portrait cursor over a plain unit and returns true; any other character, heroes
    /// included, is left alone and returns false, which callers use to hide a stale cursor. The
    /// active flag picks between the cursor's valid and invalid look.
    /// </summary>
    public bool ShowTargetCursor(CharacterObject characterObject, bool active) {
        if (characterObject.GetType() == typeof(UnitObject) && characterObject.spellObject != null) {
            UnitObject unitObject = characterObject as UnitObject;

            targetCursor.SetTargetTransform(characterObject.transform, ExtensionCamp.GetTeam(characterObject.userCamp.camp));
            targetCursor.imagePortrait.sprite = SingletonMonoBehaviour<CardManager>.Instance.GetUnitSprite(unitObject.identity);
            
            if (!targetCursor.gameObject.activeInHierarchy) {
                ExObject.SetActive(targetCursor.gameObject, true);
            }

            targetCursor.SetActive(active);
            
            return true;
        }
        return false;

    }

    public void HideTargetCursor() {
      

        if (this.targetCursor.gameObject.activeInHierarchy)
        {
            ExObject.SetActive(this.targetCursor.gameObject, false);
        }
    }

    /// <summary>
    /// A hero is aimed at through its dummy object; any other character is aimed 2 units above its
    /// position.
    /// </summary>
    public void ShowArrowIndicate(CharacterObject startCharacter, CharacterObject endCharacter) {
        Vector3 endPosition;
        if (endCharacter is HeroObject) {
            endPosition = ((endCharacter as HeroObject).dummyObject.gameObject.transform.position);
        }
        else
        {
            endPosition = endCharacter.transform.position + new Vector3(0f, 2f, 0f);
        }
        this.ShowArrowIndicate(startCharacter, endPosition);

    }

    /// <summary>
    /// The start point follows the same rule as the end point: a hero's dummy object, or 2 units
    /// above any other character.
    /// </summary>
    public void ShowArrowIndicate(CharacterObject startCharacter, Vector3 endPosition) {

        Vector3 startPosition;
        if (startCharacter is HeroObject) {
            startPosition = ((startCharacter as HeroObject).dummyObject.gameObject.transform.position);
        }
        else
        {
            startPosition = startCharacter.transform.position + new Vector3(0f, 2f, 0f);
        }
        this.ShowArrowIndicate(startPosition, endPosition);
    }

    /// <summary>
    /// The end points are applied before the arrow is activated, so it never shows a stale
    /// position.
    /// </summary>
    public void ShowArrowIndicate(Vector3 startPosition, Vector3 endPosition) {
        this.arrowIndicate.startPosition = startPosition;
        this.arrowIndicate.endPosition = endPosition;
        this.arrowIndicate.SetPosition();

        if (!this.arrowIndicate.gameObject.activeInHierarchy) {
            ExObject.SetActive(this.arrowIndicate.gameObject, true);
        }
    }

    public void HideArrowIndicate() {


        if (this.arrowIndicate.gameObject.activeInHierarchy) {
            ExObject.SetActive(this.arrowIndicate.gameObject, false);
        }
    }

    /// <summary>
    /// The arrow colour follows whether it is the local player's turn.
    /// </summary>
    public void SetArrowIndicateColor() {
        this.arrowIndicate.SetColor(Singleton<TurnManager>.Instance.myTurn);
    }

    /// <summary>
    /// Hides the target cursor and the arrow only; the position cursor and mana info have their own
    /// hide calls.
    /// </summary>
    public void HideCursor() {
      
        this.HideTargetCursor();
        this.HideArrowIndicate();
    }

    private void ShowManaInfo() {
        if (!this.manaInfo.gameObject.activeInHierarchy) {
            ExObject.SetActive(this.manaInfo.gameObject, true);
        }
    }

    private void HideManaInfo() {
        if (this.manaInfo.gameObject.activeInHierarchy) {
            ExObject.SetActive(this.manaInfo.gameObject, false);
        }
    }

    /// <summary>
    /// True only while the draw button and its border are both active, which CheckCardDrawButton
    /// allows only when a draw is possible.
    /// </summary>
    public bool CheckDrawCard()
    {
        return this.cardDrawButton.buttonBorder.activeInHierarchy;
    }

    /// <summary>
    /// The button is shown while Camp1's hand is below the maximum and drawing is not disabled; it
    /// gets the highlight border and colour only on the player's turn with enough elixir and a
    /// drawCardCount of 0, and otherwise a plain white plus.
    /// </summary>
    public void CheckCardDrawButton()
    {
		if(SingletonMonoBehaviour<CardManager>.Instance.activeCardCount[ExtensionCamp.Code(eCamp.Camp1)] < GameDefine.MAX_HAND_CARD_COUNT && !disableDrawCard) {
			ExObject.SetActive(cardDrawButton.buttonObject, true);

            var camp = Singleton<CampController>.Instance.GetUserCamp(eCamp.Camp1);
            if (camp.availableElixir < GameDefine.DRAW_CARD_COST || 
                camp.drawCardCount > 0 ||
                Singleton<TurnManager>.Instance.myTurn == false) 
            {
                ExObject.SetActive(cardDrawButton.buttonBorder, false);
				
				cardDrawButton.imagePlus.color = Color.white;
            }
            else
            {
                ExObject.SetActive(cardDrawButton.buttonBorder, true);
                cardDrawButton.imagePlus.color = SingletonMonoBehaviour<PreferencesHandle>.Instance.preferences.unitHighLightColors[0];
            }

        }
		else {
			ExObject.SetActive(cardDrawButton.buttonObject, false);
		}
    }

    /// <summary>
    /// Attaches or detaches the hero-panel release handler; a release handler restores it to true.
    /// </summary>
    public void HeroButtonEventActivation(bool activation)
    {
        if (activation) {
            this.heroPanelEventListener.onUp = OnHeroClick;
        }
        else {
            this.heroPanelEventListener.onUp = null;
        }
    }

    /// <summary>
    /// Undoes the 0.26 scale applied while the card is dragged over the board.
    /// </summary>
    private void RestoreCardShape(CardObject cardObject) {
        cardObject.transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Full reset of every input state. The target selection is cancelled first, which does nothing
    /// outside TargetSelect, then any held card is returned, and all selections and cursors are
    /// cleared.
    /// </summary>
    public void InputCancel() {
        CancelSelectTarget();
        ReturnCard();
        this.cardObject = null;
        HeroButtonEventActivation(true);

        this.gestureCharacter = null;
        HideCursor();
        this.attackCharacter = null;
        this.targetCharacter = null;
        this.selectedCharacter = null;
        this.selectedTarget = null;
    }
}
