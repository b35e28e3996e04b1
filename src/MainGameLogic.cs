using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine.UI;

/// <summary>
/// Main game flow.
/// </summary>
public class MainGameLogic : Photon.MonoBehaviour {

	/// <summary>
	/// The visual card.
	/// </summary>
	public GameObject[] visualCard;

	/// <summary>
	/// Contains cards on the table
	/// </summary>
	private PlayingCard[] playingCard = new PlayingCard[52];

	/// <summary>
	/// Contains a list of cards to shuffle
	/// </summary>
	private List<int> gotRandom = new List<int>();

	/// <summary>
	/// Player hands total.
	/// </summary>
	public List<int> playerTotal = new List<int>();

	/// <summary>
	/// Contains information of Player cards in hand. Ex. 0,1,2,3 - so on
	/// </summary>
	public List<int> playerCardGot = new List<int>();

	/// <summary>
	/// Player cards UI images information
	/// </summary>
	public List<Image> playerVisualCards = new List<Image> ();

	/// <summary>
	/// Player visual cards index.
	/// </summary>
	public int[] playerVisualCardsIndex = new int[9];

	/// <summary>
	/// 2d int array of cards in players hand
	/// </summary>
	public int[,] playerCardsArray;

	/// <summary>
	/// 52 (actual cards) visual cards
	/// </summary>
	public List<Sprite> visualCards = new List<Sprite>();

	/// <summary>
	/// Drawn cards in current hand.
	/// </summary>
	public Image[] drawnCards = new Image[9];

	/// <summary>
	/// Total Players on the table, 9 maximum in real scene, for testing purposes
	/// this manual int is change to 2.
	/// </summary>
	public int totalTablePlayers = 2;

	/// <summary>
	/// Image array of card back so to display distributed cards
	/// </summary>
	public List<Image> assignCards = new List<Image> ();

	/// <summary>
	/// Current sir suit - Default set to spade.
	/// </summary>
	public Suit currentSirSuit = Suit.Spade;

	/// <summary>
	/// Contains information on player drawn cards
	/// </summary>
	public int[] playerHands = new int[9];

	/// <summary>
	/// The round count. To keep track where in game it currently is.
	/// Member can bid other suits, rather than spades.
	/// </summary>
	public int roundCount = 1;

	/// <summary>
	/// The turn to get card. In first round, order is from
	/// Player 1 to ... Contains turned number (playerID - 1)
	/// </summary>
	public int turnToGetCard = 0;

	/// <summary>
	/// The custom table ID. It is same as photon palyer id (PhotonView.photonPlayer.ID).
	/// </summary>
	public int customTableID = 0;

	/// <summary>
	/// The bid number, contains ID of each player, stores the bid number. Than on are processed.
	/// </summary>
	public int[] bidNumber = new int[9];

	/// <summary>
	/// The first turn number. Called before drawing.
	/// </summary>
	public int firstTurnNumber = 0;

	/// <summary>
	/// The deck/table, on which on selected or drawn will get stacked, on or two cards per player
	/// </summary>
	public Image[] deck = new Image[9];

	/// <summary>
	/// The current drawn cards in a hand.
	/// Contains cards which are drawn by each player on the table.
	/// </summary>
	public int[] currentDrawnCards;

	/// <summary>
	/// The random index - just a dummy index used in code, not to be used in production.
	/// </summary>
	public int randIndex = 0;

	/// <summary>
	/// The randn.
	/// </summary>
	public int[] randN = new int[52];

	/// <summary>
	/// Hand Count
	/// </summary>
	public int handCount = 0;

	/// <summary>
	/// Round (hand) is finished.
	/// </summary>
	public bool roundFinished = false;

	/// <summary>
	/// Waiting text at top centre.
	/// </summary>
	public GameObject waitingText;

	/// <summary>
	/// Current bid number (UI)
	/// </summary>
	public Text currentBidNumberUI;

	/// <summary>
	/// Current suit (UI)
	/// </summary>
	public Text currentSuitUI;

	/// <summary>
	/// The bid object.
	/// </summary>
	public GameObject bidObject;
	
	/// <summary>
	/// The bid pop up - Box where i choose my bid amt
	/// </summary>
	public GameObject bidPopUp;

	/// <summary>
	/// The current bid number per user
	/// </summary>
	public int currentBidNumber;

	/// <summary>
	/// The name input field.
	/// </summary>
	[SerializeField ] private InputField nameInputField;

	/// <summary>
	/// System Random object to assign random index to cards
	/// </summary>
	private System.Random r = new System.Random();

	/// <summary>
	/// Bool to initialize game.
	/// </summary>
	public bool allowStart = false;

	/// <summary>
	/// Bool to initialize game, _2
	/// </summary>
	public bool gameInitialized = false;

	/// <summary>
	/// Game status at top middle of screen
	/// </summary>
	public Text gameStatus;

	/// <summary>
	/// Bool to leave a game 
	/// </summary>
	public bool[] leaveRunningGame = new bool[9];

	/// <summary>
	/// The card selected in round.
	/// </summary>
	public int cardSelectedInRound;

	/// <summary>
	/// Turn to draw total needed to reset turnToDraw at end of each round
	/// Its a separate variable
	/// </summary>
	public int turnToDrawTotal;

	/// <summary>
	/// Turns to draw, max can be totalPlayers, min is 0
	/// </summary>
	public int turnToDraw;

	/// <summary>
	/// The waiting player list - not used, but not removed as may be used
	/// in future for displaying late join on table purpose
	/// </summary>
	public bool[] waitingPlayerList = new bool[9];

	/// <summary>
	/// Total Bids - on how many players on table completed their bids.
	/// </summary>
	public int totalBids;

	/// <summary>
	/// The draw button.
	/// </summary>
	public Button drawButton;

	/// <summary>
	/// The game stats, pop out with stats.
	/// </summary>
	public GameObject gameStats;

	/// <summary>
	/// The sort button and sorting function not used in mobile version
	/// </summary>
	public GameObject sortButton;

	/// <summary>
	/// Remote suit got information
	/// </summary>
	public int[] remoteGotSpades = new int[9] ,remoteGotDiamonds = new int [9]
		,remoteGotClubs = new int [9] , remoteGotHearts = new int [9];

	/// <summary>
	/// Drawn cards, bool toggle
	/// </summary>
	public bool[ , ] cardsDrawn = new bool[9,13];

	/// <summary>
	/// The current hand suit.
	/// If its first draw, than it will be equal to dropped card of player (suit)
	/// </summary>
	public Suit currentHandSuit;

	/// <summary>
	/// If this is first draw
	/// </summary>
	public bool firstDraw = false;

	/// <summary>
	/// Hand count UI and hand count internal
	/// </summary>
	public Text playerhandsUI;

	/// <summary>
	///  The got spades, clubs, hearts and diamonds and
	///  1 on some are made to decrement its value when
	///  pressed draw
	/// </summary>
	public int gotSpades,gotDiamonds,gotClubs,gotHearts;

	/// <summary>
	/// The player object list in game, to get ID and other info
	/// from handler
	/// </summary>
	private GameObject[] playerObject = new GameObject[9]; 

	/// <summary>
	/// The image sprites.
	/// </summary>
	public Sprite myTurnSprite,notMyTurnSprite,closeCardSprite;

	/// <summary>
	/// For Facebook
	/// </summary>
	private GameObject thisPlayerObject;
	public bool validFBID;

	/// <summary>
	/// If is game started, bool - true or false
	/// </summary>
	public bool gameStarted = false;

	/// <summary>
	/// The timer bid and timer draw.
	/// </summary>
	public GameObject timerBid,timerDraw;

	/// <summary>
	/// The time timer starts, whenever new bid is asked or draw is here
	/// </summary>
	public float startBidTimer;

	/// <summary>
	/// The start bid time, starts ticking to end current round.
	/// </summary>
	public bool startBidTime = false;

	/// <summary>
	/// The allow time to end bid to finish current round.
	/// </summary>
	public bool allowEndBid = false;

	/// <summary>
	/// The start draw timer, after which current time is auto drawn
	/// </summary>
	public float startDrawTimer;

	/// <summary>
	/// The start draw time.
	/// </summary>
	public bool startDrawTime = false;

	/// <summary>
	/// The allow end draw.
	/// </summary>
	public bool allowEndDraw = false;

	/// <summary>
	/// The total cards per player - just a dummy count
	/// </summary>
	public int totalCardsPerPlayer = 13;

	/// <summary>
	/// Handler object so can use its function_s_ and info_s_ in this script
	/// </summary>
	public HandlerScript hs;

	/// <summary>
	/// The drawn deck incremental. Just an index, used to put cards in deck or table
	/// </summary>
	public int drawnDeckIncr;

	/// <summary>
	/// 52 (actual cards) Playing card type.
	/// Suit and Value
	/// </summary>
	public struct PlayingCard{
		public Suit currentSuit;
		public Value currentValue;

		public PlayingCard (Suit s , Value v){
			currentSuit = s;
			currentValue = v;
		}
	}

	/// <summary>
	/// Suit type, for Spade, Club, Heart and Diamond
	/// </summary>
	public enum Suit{
		/// <summary>
		/// Member order and values fix the deck layout built in StorePlayingCardsInObject.
		/// Reordering them shifts every card index and its sprite.
		/// </summary>
		Spade = 0,
		Diamond,
		Club,
		Heart
	}

	/// <summary>
	/// Value type, for all face cards. (11 -> Jack , 12 -> Queen , 13 -> King
	/// 14 -> Ace , Rest are numeric cards.
	/// </summary>
	public enum Value{
		King = 13,
		Queen = 12,
		Jack = 11,
		Ten = 10,
		Nine = 9,
		Eight = 8,
		Seven = 7,
		Six = 6,
		Five = 5,
		Four = 4,
		Three = 3,
		Two = 2,
		/// <summary>
		/// Ace is 14 so it ranks above King in CheckHighCard.
		/// </summary>
		Ace = 14
	}

	/// <summary>
	/// Shuffles the given list of card indices in place.
	/// </summary>
	public void Shuffle(List<int> cards){
		// r.Next(i + 1) returns 0..i, so an element may stay in place. A list of 0 or 1 items is
		// left unchanged.
		for (int i = cards.Count - 1; i > 0; i--){
			int j = r.Next(i + 1);
			int tmp = cards[i];
			cards[i] = cards[j];
			cards[j] = tmp;
		}
	}
	/// <summary>
	/// Start this instance.
	/// Put listner for username field - InputField onEndEdit
	/// Which will be used later
	/// </summary>
	void Start () {
		totalCardsPerPlayer = 13; // 52/number to human player
		playerCardsArray = new int[9, 13];
		firstDraw = true;
		currentSuitUI.text = "Spade";
		// One entry per seat, sized here from totalTablePlayers.
		currentDrawnCards = new int [totalTablePlayers];
		gameInitialized = false;
		customTableID = hs.playerID;
		for(int a = 1; a<=9;a++){
			// Seat objects are found by name, Player1 to Player9.
			playerObject[a-1] = GameObject.Find ("Player"+a);
		}
		var se = new InputField.SubmitEvent();
		se.AddListener(BidPopUp);
		nameInputField.onEndEdit = se;
		print("Adding 52 cards in gotRandom");
		for(int a = 0; a < 52;a++){
			gotRandom.Add(a);
		}
		// Only the client whose ID equals the table size starts the first deal.
		if (customTableID == totalTablePlayers) {
			Debug.Log ("MasterClientJob called from Start()");
			MasterClientJob ();
		}
		startBidTimer = Time.time;
	}

	/// <summary>
	/// Update this instance.
	/// It shows bid timer that visually decreases which triggers the BidPopUp
	/// with random bid number. Once every player has bid, the master client starts play.
	/// </summary>
	void Update () {
		if (allowStart && !gameInitialized) {
			allowStart = false;
			if (PhotonNetwork.isMasterClient) {
				CheckWhoseTurn ();
			}
		}
		if (startBidTime && !allowEndBid) {
			// 0.0166 is about 1/60, so the fill grows from 0 to about 1 over the 60 seconds before
			// the timeout.
			float counter = (Time.time - startBidTimer) *0.0166f;
			timerBid.GetComponent<Image> ().fillAmount = counter;
			int t = Mathf.FloorToInt (Time.time - startBidTimer);
			// allowEndBid keeps this from firing again on later frames within the 60th second.
			if (t == 60) {
				allowEndBid = true;
				// The integer Range excludes its upper bound, so the automatic bid is 0 to 13
				// inclusive. It goes through BidPopUp like a typed bid.
				int i = UnityEngine.Random.Range (0,totalCardsPerPlayer+1);
				BidPopUp (i.ToString());
				Debug.Log (t);
			}
		}
		if (startDrawTime && !allowEndDraw) {
			float counter = (Time.time - startDrawTimer)*0.0166f;
			timerDraw.GetComponent<Image> ().fillAmount = counter;
			int t = Mathf.FloorToInt (Time.time - startDrawTimer);
			if (t == 60) {
				allowEndDraw = true;
				// At the timeout a random legal card is played for the local player.
				CardSelectedForDrawnRandom ();
			}
		}
	}

	/// <summary>
	/// Called by PUN when a player leaves the room: from now on the master client draws his cards.
	/// </summary>
	void OnPhotonPlayerDisconnected (PhotonPlayer player) {
		print ("OnPhotonPlayerDisconnected (ID = " + player.ID + ")");
		// Photon player IDs serve as seat numbers here, so IDs are expected to be 1 to 9.
		leaveRunningGame [player.ID - 1] = true;
	}

	/// <summary>
	/// Cards the selected for drawn random - calls recursevely till get proper
	/// card to draw is selected
	/// </summary>
	public void CardSelectedForDrawnRandom(){
		print ("CardSelectedForDrawnRandom()");
		totalCardsPerPlayer = 13;
		print ("totalCardsPerPlayer set to 13");
		// The value is a slot from 0 to 12. Yellow marks a slot already played, so it is rerolled;
		// a card of the wrong suit is rerolled too, recursing until a legal one is found.
		int rand = UnityEngine.Random.Range (0, totalCardsPerPlayer);
		cardSelectedInRound = rand;
		if (playerVisualCards [rand].color != Color.yellow) {
			print ("playerVisualCards[rand].color != yellow");
			bool temp = DrawBool ();
			Debug.Log ("temp = "+temp);
			if (!temp) {
				CardSelectedForDrawnRandom ();
			} else {

				drawButton.interactable = false;
				if (playerVisualCards [cardSelectedInRound].color != Color.yellow) {
					playerVisualCards [cardSelectedInRound].color = Color.white;
				}
				cardSelectedInRound = rand;
				playerVisualCards [cardSelectedInRound].color = Color.yellow;

				startDrawTime = false;
				allowEndDraw = false;
				timerDraw.GetComponent<Image> ().fillAmount = 0;
			}
		} else {
			print ("playerVisualCards[rand].color == yellow");
			CardSelectedForDrawnRandom ();
		}
	}

	/// <summary>
	/// Main client job -
	/// 1. Clears player hands on all users
	/// 2. Assign 52 unique int values to each user
	/// </summary>
	public void MasterClientJob(){
		Debug.Log ("MasterClientJob()");
		gameStarted = true;
		// Hands and turn counters are reset first and the card table is built before the deal.
		// GiveCardsRPC goes last so every client deals from the full 52-entry list.
		photonView.RPC("ClearPlayerHands",PhotonTargets.All);
		photonView.RPC("StartingRPC",PhotonTargets.All);
		photonView.RPC ("ClearGotRandom",PhotonTargets.Others);
		Shuffle (gotRandom);
		// Other clients cleared their list and rebuild it one index per RPC. Their gotRandom
		// matches the master's only if these calls arrive in the order sent. The master keeps its
		// own shuffled list, because ClearGotRandom went to Others only.
		for(int a = 0; a < 52; a++){
			int pIndex = gotRandom [a];
			photonView.RPC("GotRandomRPC",PhotonTargets.Others,pIndex);
		}
		photonView.RPC ("GiveCardsRPC",PhotonTargets.All);
	}

	/// <summary>
	/// Startings the RPC.
	/// </summary>
	[RPC] public void StartingRPC(){
		print ("[RPC] StartingRPC()");
		StorePlayingCardsInObject ();
	}

	/// <summary>
	/// Clears go random.
	/// </summary>
	[RPC] public void ClearGotRandom(){
		print ("[RPC] ClearGoRandom()");
		gotRandom.Clear ();
	}

	/// <summary>
	/// Clears the player hands.
	/// </summary>
	[RPC] public void ClearPlayerHands(){
		print ("[RPC] ClearPlayerHands()");
		print ("playerHands.Lenth = " + playerHands.Length);
		for(int a =0 ; a < playerHands.Length;a++){
			playerHands[a] = 0;
		}
		print ("All playerHands are 0");
		turnToDraw = 0;
		firstTurnNumber = 0;
		turnToDrawTotal = 0;
		turnToGetCard = 0;
		firstDraw = true;
	}

	/// <summary>
	/// Gots the random RPC.
	/// </summary>
	/// <param name="randNum">Rand number.</param>
	[RPC] public void GotRandomRPC(int randNum){
		print ("[RPC] GotRandomRPC(randNum = "+randNum+")");
		// Indices outside 0..51 are dropped, so they never enter gotRandom.
		if (randNum < 0 || randNum >= playingCard.Length) {
			Debug.LogWarning ("GotRandomRPC: card index out of range (" + randNum + ")");
			return;
		}
		gotRandom.Add (randNum);
	}

	/// <summary>
	/// Gives the cards RPC. Called from master client (after cleared all earlier parameters)
	/// Called so can create a same results (random cards).
	/// </summary>
	[RPC] public void GiveCardsRPC(){
		print ("[RPC] GiveCardsRPC()");
		waitingText.SetActive (false);
		gameStatus.text = "Distributing cards...";
		StartCoroutine (GiveCards ());
	}

	/// <summary>
	/// Gives the cards.
	/// </summary>
	IEnumerator GiveCards(){
		print ("GiveCards()");
		for (int a = 0; a < playerVisualCardsIndex.Length; a++) {
			playerVisualCardsIndex [a] = 0;
		}
		print ("playerVisualCardsIndex int array is set to 0. Length : "+playerVisualCardsIndex.Length);
		for (int a = 0; a < 9; a++) {
			for (int b = 0; b < 13; b++) {
				playerCardsArray [a,b] = 0;
				cardsDrawn [a,b] = false;
			}
		}
		print ("playerCardsArray 2d int array and cardsDrawn are cleared");
		playerCardGot.Clear ();
		print ("playerCardGot list is cleared");
		yield return new WaitForSeconds (0.3f);
		int limit = 13 * totalTablePlayers;
		print ("local var limit = 13 * totalTablePlayers (" + totalTablePlayers + ") = " + limit);
		for(int c = 0; c < 13;c++){
			playerVisualCards [c].sprite = closeCardSprite;
		}
		// Shuffled position a goes to seat turnToGetCard, which advances once per card on every
		// client, so all clients deal the same cards to the same seats. With 2 players, limit is
		// 26: even positions go to seat 0 and odd ones to seat 1.
		for (int a = 0; a < limit; a++) {
			yield return new WaitForSeconds (0.3f);
			for (int b = 0; b < 9; b++) {
				if (!leaveRunningGame [b]) {
					if (turnToGetCard == b) {
						if (customTableID == b + 1) {
							// Each client adds only its own cards to playerCardGot, but broadcasts
							// the position so every client fills playerCardsArray for all seats.
							playerCardGot.Add (gotRandom [a]);
							photonView.RPC ("AssignPlayerCardsArray", PhotonTargets.All, a, b);
							break;

						}
					}
				} else if (PhotonNetwork.isMasterClient && turnToGetCard == b) {

					// The master also deals for seats whose player has left, so their row is still
					// filled for AIDraw.
					UnityEngine.Debug.Log ("Dont worry, I m here for you!");
					photonView.RPC ("AssignPlayerCardsArray", PhotonTargets.All, a, b);
					break;
				}
			}
				turnToGetCard++;
				if (turnToGetCard == totalTablePlayers) {
					turnToGetCard = 0;
				}
		}
		StartBid ();
	}

	/// <summary>
	/// Assigns the player cards array.
	/// </summary>
	/// <param name="cardIndex">Index of the card in gotRandom.</param>
	/// <param name="playerIndex">Player ID - 1 of the player who gets it.</param>
	[RPC] public void AssignPlayerCardsArray(int cardIndex, int playerIndex){
		print ("[RPC] AssignPlayerCardsArray(cardIndex = "+cardIndex+", playerIndex = "+ playerIndex+")");
		if (cardIndex < 0 || cardIndex >= gotRandom.Count || playerIndex < 0 || playerIndex >= playerCardsArray.GetLength (0)
			|| playerIndex >= playerVisualCardsIndex.Length || playerVisualCardsIndex [playerIndex] < 0
			|| playerVisualCardsIndex [playerIndex] >= playerCardsArray.GetLength (1)) {
			Debug.LogWarning ("AssignPlayerCardsArray: index out of range (cardIndex = " + cardIndex + ", playerIndex = " + playerIndex + ")");
			return;
		}
		// cardIndex is a position in gotRandom, not a card. Each receiver looks it up in its own
		// list, which only works while gotRandom is the same on every client. Slots for each seat
		// fill in order, 0 to 12.
		playerCardsArray [playerIndex, playerVisualCardsIndex [playerIndex]] = gotRandom [cardIndex];
		playerVisualCardsIndex [playerIndex]++;
	}

	/// <summary>
	/// Starts the bid.
	/// </summary>
	public void StartBid(){
		print ("StartBid()");
		waitingText.SetActive (false);
		totalBids = 0;
		bidObject.SetActive (true);
		bidPopUp.SetActive (true);
		startBidTimer = Time.time;
		startBidTime = true;
		SortCards ();
	}

	/// <summary>
	/// Bids the pop up. Local parameters
	/// </summary>
	/// <param name="s">S.</param>
	public void BidPopUp(string s){
		print ("BidPopUp(a = "+s+")");
		// Non-numeric input is ignored: no bid is sent and the bid timer keeps running.
		if (!Int32.TryParse (s, out currentBidNumber))
			return;
		currentBidNumberUI.text = s;
		photonView.RPC ("AddBidNumber", PhotonTargets.All, s, customTableID);
		bidObject.SetActive (false);
		gameStatus.text = "Waiting for other player bids...";
		this.startBidTime = false;
		allowEndBid = false;
	}

	/// <summary>
	/// Adds the bid number.
	/// </summary>
	/// <param name="bidNum">Bid number.</param>
	/// <param name="tableID">Table ID of the bidder.</param>
	[RPC] public void AddBidNumber(string bidNum, int tableID){
		print ("[RPC] AddBidNumber(bidNum = "+bidNum+", tableID = "+tableID+")");
		bidNumber [tableID-1] = Int32.Parse (bidNum);
		totalBids++;
		// Bids are counted against the connected players, not totalTablePlayers. Once all are in,
		// Update on the master starts play.
		int total = PhotonNetwork.playerList.Length;
		if (totalBids == total) {
			allowStart = true;
			gameInitialized = false;
		}
	}

	/// <summary>
	/// Initially called when everyone has bid. So it is important that we 
	/// (i.e. (this user) whos ordering is in order to get turn to draw cards here.)
	/// </summary>
	public void CheckWhoseTurn(){
		print ("CheckWhoseTurn()");
		gameInitialized = true;
		photonView.RPC ("CheckWhoseTurnRPC", PhotonTargets.All);
	}

	/// <summary>
	/// Checks whose turn. Called from other players, checking whose turn is it
	/// after bidding. Called from master client.
	/// </summary>
	[RPC] public void CheckWhoseTurnRPC(){
		print ("[RPC] CheckWhoseTurnRPC()");
		if ((customTableID - 1) == turnToDraw && !leaveRunningGame[turnToDraw]) {
			gameStatus.text = "Game Starts, Its your turn";
			for (int a = 1; a <= 9; a++) {
				if (a == 1) {
					// The local player is always shown on the Player1 object; remote seats are
					// mapped through hs.onTableID.
					playerObject [(a - 1)].GetComponent<Image> ().sprite = myTurnSprite;
				} else {

					playerObject [(a - 1)].GetComponent<Image> ().sprite = notMyTurnSprite;
				}
			}
			for (int n = 0; n < playerVisualCards.Count; n++) {
				playerVisualCards [n].GetComponent<Button> ().interactable = true;
			}
			startDrawTime = true;
			startDrawTimer = Time.time;
		}else if(leaveRunningGame[turnToDraw] && PhotonNetwork.isMasterClient){
		//if its his turn any reassigned to master client
			AIDraw();
			
		}
		else {
			for (int n = 0; n < playerVisualCards.Count; n++) {
				playerVisualCards [n].GetComponent<Button> ().interactable = false;
			}
			gameStatus.text = "Game Starts, Wait for your turn";
			for (int a = 1; a <= 9; a++) {
				if (a == hs.onTableID[turnToDraw]) {
					playerObject [(a - 1)].GetComponent<Image> ().sprite = myTurnSprite;
				} else {

					playerObject [(a - 1)].GetComponent<Image> ().sprite = notMyTurnSprite;
				}
			}
		}
	}

	/// <summary>
	/// A Ichild draw -- left user draw card
	/// </summary>
	public void AIDraw(){
		print ("AIDraw");
		
		totalCardsPerPlayer = 13;
		// The departed seat picks random slots, rerolling played slots and cards of the wrong
		// suit, until one is legal.
		int rand = UnityEngine.Random.Range (0, totalCardsPerPlayer);
		cardSelectedInRound = rand;
		if(!cardsDrawn[turnToDraw,cardSelectedInRound]){
			bool drawingOtherThanSirsuit = CheckingDrawParametersAI (cardSelectedInRound,turnToDraw);
				// A card is legal if it matches the led suit, or if the seat holds no undrawn card
				// of that suit.
				if ((playingCard [playerCardsArray [turnToDraw, cardSelectedInRound]].currentSuit == currentHandSuit) || drawingOtherThanSirsuit) {

					UnityEngine.Debug.Log ("AI drawing player left!");
					photonView.RPC ("SetDrawSprite", PhotonTargets.All, turnToDraw, playerCardsArray [turnToDraw, cardSelectedInRound]);
					UnityEngine.Debug.Log ("TurnToDraw : " + (turnToDraw + 1) + "cardSelectedInRound : " + cardSelectedInRound);
					// UpdateGotCards reads turnToDraw, so it has to be sent before ChangeTurn
					// advances it.
					photonView.RPC ("UpdateGotCards", PhotonTargets.All, playerCardsArray [turnToDraw, cardSelectedInRound]);
					photonView.RPC ("ChangeTurn", PhotonTargets.All);
				} else {
					UnityEngine.Debug.Log ("Card not available!");
					AIDraw ();
				}
		}
		else{
			Debug.Log ("Card already drawn");
			AIDraw ();
		}
	}

	/// <summary>
	/// Draw - Called when local player selects draw button after card selection
	/// </summary>
	public void Draw(){
		print ("Draw()");
		bool drawingOtherThanSirsuit = CheckingDrawParameters ();
		if ((playingCard [playerCardGot [cardSelectedInRound]].currentSuit == currentHandSuit) || drawingOtherThanSirsuit) {
			drawButton.interactable = false;
			playerVisualCards[cardSelectedInRound].color = Color.yellow;
			photonView.RPC ("SetDrawSprite", PhotonTargets.All, (customTableID - 1), playerCardGot [cardSelectedInRound]);
			// The local suit counts drop here. UpdateGotCards adjusts this seat's remote counts on
			// every client.
			if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Spade) {
				if (gotSpades != 0) {
					gotSpades--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Diamond) {
				if (gotDiamonds != 0) {
					gotDiamonds--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Heart) {
				if (gotHearts != 0) {
					gotHearts--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Club) {
				if (gotClubs != 0) {
					gotClubs--;
				}
			}
			// Sent before ChangeTurn so it is applied to this seat while turnToDraw still points
			// here.
			photonView.RPC ("UpdateGotCards", PhotonTargets.All, playerCardGot [cardSelectedInRound]);
			startDrawTime = false;
			allowEndDraw = false;
			photonView.RPC ("ChangeTurn", PhotonTargets.All);
		} else {
			gameStatus.text = "Please select : " + currentHandSuit.ToString ();
		}
	}

	/// <summary>
	/// Draw as bool - called inside another function to check parameters and return
	/// respective bool value.
	/// </summary>
	/// <returns>The as bool.</returns>
	public bool DrawBool(){
		print ("DrawBool()");
		bool drawingOtherThanSirsuit = CheckingDrawParameters ();
		if ((playingCard [playerCardGot [cardSelectedInRound]].currentSuit == currentHandSuit) || drawingOtherThanSirsuit) {
			playerVisualCards[cardSelectedInRound].color = Color.yellow;
			drawButton.interactable = false;
			photonView.RPC ("SetDrawSprite", PhotonTargets.All, (customTableID - 1), playerCardGot [cardSelectedInRound]);
			if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Spade) {
				if (gotSpades != 0) {
					gotSpades--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Diamond) {
				if (gotDiamonds != 0) {
					gotDiamonds--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Heart) {
				if (gotHearts != 0) {
					gotHearts--;
				}
			} else if (playingCard [playerCardGot [cardSelectedInRound]].currentSuit == Suit.Club) {
				if (gotClubs != 0) {
					gotClubs--;
				}
			}
			photonView.RPC ("UpdateGotCards", PhotonTargets.All, playerCardGot [cardSelectedInRound]);
			photonView.RPC ("ChangeTurn", PhotonTargets.All);
			return true;
		} else {
			gameStatus.text = "Please select : " + currentHandSuit.ToString ();
			return false;
		}
	}

	/// <summary>
	/// Checks the draw parameters.
	/// Check chances to :
	/// Local player can only drop their current hand suit
	/// Or
	/// if they do not have current hand suit and and spades is current round suit
	/// they can drop spades.
	/// If they dont have spades, than they can drop other than spade suits.
	/// </summary>
	/// <returns><c>true</c>, if draw parameters was checked, <c>false</c> otherwise.</returns>
	public bool CheckingDrawParameters(){
		print ("CheckingDrawParameters()");
		// The first card of a hand sets currentHandSuit on every client through FirstDrawSet.
		if (firstDraw) {
			photonView.RPC ("FirstDrawSet", PhotonTargets.All, playerCardGot [cardSelectedInRound]);
		}
		// True means the local player holds none of the led suit, so any card may be played;
		// otherwise the card must match currentHandSuit.
		bool drawingOtherThanSirsuit = false;
		if (currentHandSuit == Suit.Spade) {
			if (gotSpades == 0)
				drawingOtherThanSirsuit = true;
		} else if (currentHandSuit == Suit.Diamond) {
			if (gotDiamonds== 0)
				drawingOtherThanSirsuit = true;
		} else if (currentHandSuit == Suit.Heart) {
			if (gotHearts == 0)
				drawingOtherThanSirsuit = true;
		} else if (currentHandSuit == Suit.Club) {
			if (gotClubs == 0)
				drawingOtherThanSirsuit = true;
		}

		return drawingOtherThanSirsuit;
	}



	/// <summary>
	/// Checking the draw parameters AI.
	/// </summary>
	/// <returns><c>true</c>, if draw parameters AI was checked, <c>false</c> otherwise.</returns>
	/// <param name="card">Card.</param>
	/// <param name="turn">Turn.</param>
	public bool CheckingDrawParametersAI(int card,int turn){
		print ("CheckingDrawParametersAI(card = "+card+", turn = "+ turn+")");
		if (firstDraw) {
			photonView.RPC ("FirstDrawSet", PhotonTargets.All, playerCardsArray [turn, card]);
		}
		UnityEngine.Debug.Log ("My suit : " + playingCard [playerCardsArray [turn, card]].currentSuit.ToString ());
		UnityEngine.Debug.Log ("Current Hand Suit : " + currentHandSuit.ToString ());
		bool drawingOtherThanSirsuit = true;
		 
		// Only undrawn cards count, so this stays true when the seat has none of the led suit
		// left.
		for (int b = 0; b < 13; b++) {
			if (!cardsDrawn [turn, b] && playingCard [playerCardsArray [turn, b]].currentSuit == currentHandSuit)
				drawingOtherThanSirsuit = false;
		}
		if (drawingOtherThanSirsuit) {
			UnityEngine.Debug.Log ("You dont have : " + currentHandSuit.ToString ());
		} else {
			UnityEngine.Debug.Log ("You have : " + currentHandSuit.ToString ());
		}
		return drawingOtherThanSirsuit;
	}

	/// <summary>
	/// Updates the got cards.
	/// </summary>
	/// <param name="cardInt">Card int of the drawn card.</param>
	[RPC] public void UpdateGotCards(int cardInt){
		print ("UpdateGotCards (cardInt = "+cardInt+")");
		if (cardInt < 0 || cardInt >= playingCard.Length) {
			Debug.LogWarning ("UpdateGotCards: card index out of range (" + cardInt + ")");
			return;
		}
		for (int b = 0; b < 13; b++) {
			// This marks the card as played in the current seat's row. A card index appears in at
			// most one slot, because the deck holds 52 distinct cards.
			if (playerCardsArray [turnToDraw, b] == cardInt) {
				cardsDrawn [turnToDraw, b] = true;
				UnityEngine.Debug.Log ("cardsDrawn["+turnToDraw.ToString()+","+ b.ToString()+"] = true");
			}
		}
		if (playingCard [cardInt].currentSuit == Suit.Spade) {
			if (remoteGotSpades [turnToDraw] != 0) {
				remoteGotSpades [turnToDraw]--;
			}
		} else if (playingCard [cardInt].currentSuit == Suit.Diamond) {
			if (remoteGotDiamonds [turnToDraw] != 0) {
				remoteGotDiamonds [turnToDraw]--;
			}
		} else if (playingCard [cardInt].currentSuit == Suit.Heart) {
			if (remoteGotHearts [turnToDraw] != 0) {
				remoteGotHearts [turnToDraw]--;
			}
		} else if (playingCard [cardInt].currentSuit == Suit.Club) {
			if (remoteGotClubs [turnToDraw] != 0) {
				remoteGotClubs [turnToDraw]--;
			}
		}
	}

	/// <summary>
	/// First draw will be set
	/// </summary>
	/// <param name="cardInt">Card int.</param>
	[RPC] public void FirstDrawSet(int cardInt){
		UnityEngine.Debug.Log ("First Draw - RPC called (cardint = "+ cardInt +")");
		if (cardInt < 0 || cardInt >= playingCard.Length) {
			Debug.LogWarning ("FirstDrawSet: card index out of range (" + cardInt + ")");
			return;
		}
		currentHandSuit = playingCard [cardInt].currentSuit;
		firstDraw = false;

	}

	/// <summary>
	/// Sets the draw sprite.
	/// </summary>
	/// <param name="playerIndex">Player ID - 1 of the player who drew it.</param>
	/// <param name="cardInt">Card int.</param>
	[RPC] public void SetDrawSprite(int playerIndex, int cardInt){
		print ("[RPC] SetDrawSprite");
		if (playerIndex < 0 || playerIndex >= currentDrawnCards.Length || cardInt < 0
			|| cardInt >= visualCards.Count || cardInt >= playingCard.Length) {
			Debug.LogWarning ("SetDrawSprite: index out of range (playerIndex = " + playerIndex + ", cardInt = " + cardInt + ")");
			return;
		}
		// drawnDeckIncr counts cards played in this hand and is reset to 0 in CheckHighCard, so
		// deck needs one slot per seat.
		deck [drawnDeckIncr].gameObject.SetActive (true);
		deck [drawnDeckIncr].sprite = visualCards [cardInt];
		currentDrawnCards [playerIndex] = cardInt;
		drawnDeckIncr++;
	}

	/// <summary>
	/// Changes the turn. Called when someone has drawn , but round is not over yet
	/// </summary>
	[RPC] public void ChangeTurn(){
		print ("ChangeTurn()");
		turnToDrawTotal++;
		turnToDraw++;
		Debug.Log ("turntodraw ; " + turnToDraw);
		// turnToDraw wraps to 0 after the last seat. turnToDrawTotal counts plays in this hand,
		// and the hand ends when it reaches totalTablePlayers.
		if (turnToDraw == totalTablePlayers) {
			turnToDraw = 0;
		}
		UnityEngine.Debug.Log ("ChangeTurn : " + turnToDrawTotal);
		if (turnToDrawTotal == totalTablePlayers) { //If total turns are equal to number of players, hand finished
		//Checks who is the winner for this hand
			CheckHighCard (); 
		} else {
			UnityEngine.Debug.Log ("turnToDraw : " + turnToDraw);
			if ((customTableID - 1) == turnToDraw && !leaveRunningGame[turnToDraw]) {
				for (int n = 0; n < playerVisualCards.Count; n++) {
					playerVisualCards [n].GetComponent<Button> ().interactable = true;
				}
				gameStatus.text = "Its your turn";
				for (int a = 1; a <= 9; a++) {
					if (a == 1) {
						playerObject [(a - 1)].GetComponent<Image> ().sprite = myTurnSprite;
					} else {

						playerObject [(a - 1)].GetComponent<Image> ().sprite = notMyTurnSprite;
					}
				}
				startDrawTimer = Time.time;
				startDrawTime = true;
			} else if (leaveRunningGame [turnToDraw] && PhotonNetwork.isMasterClient) {
				UnityEngine.Debug.Log ("Master client is drawing AI card");
				AIDraw ();

			} else {
				for (int n = 0; n < playerVisualCards.Count; n++) {
					playerVisualCards [n].GetComponent<Button> ().interactable = false;
				}
				gameStatus.text = "Wait for your turn";
				timerDraw.GetComponent<Image> ().fillAmount = 0;
				for (int a = 1; a <= 9; a++) {
					if (a == hs.onTableID [turnToDraw]) {
						playerObject [(a - 1)].GetComponent<Image> ().sprite = myTurnSprite;
					} else {

						playerObject [(a - 1)].GetComponent<Image> ().sprite = notMyTurnSprite;
					}
				}

			}
		}
	}

	/// <summary>
	/// Checks the high card.
	/// </summary>
	public void CheckHighCard(){
		print ("CheckHighCard");
		List<int> currentHighCardList = new List<int> ();
		Suit currentTurnsSuit = playingCard [currentDrawnCards [firstTurnNumber]].currentSuit;

		for (int a = 0; a < totalTablePlayers; a++) {
			UnityEngine.Debug.Log (playingCard [currentDrawnCards [a]].currentSuit);
			if (playingCard [currentDrawnCards [a]].currentSuit == currentSirSuit) {
				// Scores put every trump above every led-suit card and every off-suit card below
				// both. Trumps score 15..27, the led suit 2..14 and other suits -11..1. For
				// example, a trump Two (15) beats a led Ace (14), and an off-suit Ace (1) loses to
				// a led Two (2).
				currentHighCardList.Add ((int)playingCard [currentDrawnCards [a]].currentValue + 13);
			} else if(a != firstTurnNumber && playingCard[currentDrawnCards[a]].currentSuit != currentTurnsSuit) {
				currentHighCardList.Add ((int)playingCard [currentDrawnCards [a]].currentValue - 13);
			}
			else{
				currentHighCardList.Add ((int)playingCard [currentDrawnCards [a]].currentValue);
			}
		}
		int biggestInt = 0;
		for (int a = 0; a < currentHighCardList.Count; a++) {
			// The strict comparison keeps the earliest seat on a tie, and biggestInt starts at 0.
			// The index is the seat (player ID - 1) because SetDrawSprite stores each card at that
			// position.
			if (currentHighCardList [a] > currentHighCardList [biggestInt]) {
				biggestInt = a;
			}
		}
		// playerHands counts the hands each seat has taken in this round.
		playerHands [biggestInt]++;
		if (customTableID == (biggestInt + 1)) {
			playerhandsUI.text = playerHands [biggestInt].ToString ();
		}
		GameObject g = playerObject[hs.onTableID[biggestInt] -1];
		string s = g.transform.FindChild ("Text").gameObject.GetComponent<Text> ().text;
		gameStatus.text = s + " has won this Hand!";
		// This is set one below the winner, with turnToDrawTotal at -1, so the ChangeTurn after
		// the pause brings them to the winner and 0. For example, winner 1 gives 0 here and
		// ChangeTurn moves it to 1; winner 0 gives -1, which becomes 0.
		turnToDraw = biggestInt - 1;
		firstTurnNumber = biggestInt;
		turnToDrawTotal = -1;
		drawnDeckIncr = 0;
		StartCoroutine (ChangeTurnHandler ());
	}
	/// <summary>
	/// Changes the turn handler.
	/// </summary>
	IEnumerator ChangeTurnHandler(){
		print ("ChangeTurnHandler");
		// The pause lets players see the finished hand before the table is turned face down.
		yield return new WaitForSeconds (5f);
		for (int a = 0; a < deck.Length; a++) {
			deck [a].sprite = closeCardSprite;
		}
		handCount++;
		firstDraw = true;
		// Thirteen hands use up the 13 cards each player holds, which ends the round.
		if (handCount == 13) {
			roundFinished = true;
			handCount = 0;
		}

		if (roundFinished) {
			gameStarted = false;
			// A round is won only when the hands taken equal the bid exactly; taking more or fewer
			// both lose.
			if (currentBidNumber == playerHands [customTableID - 1]) {
				gameStatus.text = "You won this round";
			} else {

				gameStatus.text = "You lose this round";
			}
			yield return new WaitForSeconds (1.5f);
			UpdateRoundCount ();
			roundFinished = false;
			timerDraw.GetComponent<Image> ().fillAmount = 0;
			if (PhotonNetwork.isMasterClient) {
				photonView.RPC ("ClearRedColor", PhotonTargets.All);
				// Only the master deals the next round; its ClearPlayerHands resets the hand
				// counts for everyone.
				MasterClientJob ();
			}
		} else {
			ChangeTurn();
		}
	}

	/// <summary>
	/// Clears the color of the red.
	/// </summary>
	[RPC] public void ClearRedColor(){
		print ("[RPC] ClearRedColor()");
		for (int a = 0; a < playerVisualCards.Count; a++) {
			playerVisualCards[a].color = Color.white;
		}
	}
	/// <summary>
	/// Sort player cards, calculating and ordering cards in hand-card wise
	/// Further these cards can be dropped on hand suit
	/// </summary>
	public void SortCards(){
		print ("SortCards()");
		sortButton.SetActive (false);
		int[] tempSpades = new int [13];
		int[] tempDiamonds = new int[13];
		int[] tempClubs = new int[13];
		int[] tempHearts = new int[13];
		int spadeCount = 0,diamondCount = 0,clubCount = 0,heartCount = 0;
		gotSpades = 0;
		gotDiamonds = 0;
		gotClubs = 0;
		gotHearts = 0;
		for (int a = 0; a < 9; a++) {
			remoteGotSpades [a] = 0;
			remoteGotDiamonds [a] = 0;
			remoteGotClubs [a] = 0;
			remoteGotHearts [a] = 0;
		}
		// The hand is grouped by suit in the order Spade, Diamond, Club, Heart. Within a suit,
		// cards keep their deal order, not value order.
		for (int a = 0; a < playerCardGot.Count; a++) {
			if (playingCard [playerCardGot [a]].currentSuit == Suit.Spade) {
				gotSpades++;
				remoteGotSpades [customTableID - 1]++;
				tempSpades [spadeCount] = playerCardGot [a];
				spadeCount++;
			} else if (playingCard [playerCardGot [a]].currentSuit == Suit.Diamond) {
				gotDiamonds++;
				remoteGotDiamonds [customTableID - 1]++;
				tempDiamonds [diamondCount] = playerCardGot [a];
				diamondCount++;
			} else if (playingCard [playerCardGot [a]].currentSuit == Suit.Club) {
				gotClubs++;
				remoteGotClubs [customTableID - 1]++;
				tempClubs [clubCount] = playerCardGot [a];
				clubCount++;
			} else if (playingCard [playerCardGot [a]].currentSuit == Suit.Heart) {
				gotHearts++;
				remoteGotHearts [customTableID - 1]++;
				tempHearts [heartCount] = playerCardGot [a];
				heartCount++;
			}
		}
		// Other clients receive this seat's suit counts so they can track what it still holds.
		photonView.RPC ("remoteGotCardsRPC", PhotonTargets.Others, customTableID,
			gotSpades, gotDiamonds, gotClubs, gotHearts);
		// The counts add up to playerCardGot.Count, so writing back in place rewrites every entry.
		for (int a = 0; a < spadeCount; a++) {
			playerCardGot [a] = tempSpades [a];
		}
		int d = spadeCount, i = 0;
		while (d < (spadeCount + diamondCount)) {
			playerCardGot [d] = tempDiamonds [i];
			d++;
			i++;
		}
		int d1 = (spadeCount + diamondCount), i1 = 0;
		while (d1 < (spadeCount + clubCount + diamondCount)) {
			playerCardGot [d1] = tempClubs [i1];
			d1++;
			i1++;
		}
		int d2 = (spadeCount + clubCount + diamondCount), i2 = 0;
		while (d2 < (spadeCount + clubCount + diamondCount + heartCount)) {
			playerCardGot [d2] = tempHearts [i2];
			d2++;
			i2++;
		}
		// This expects playerVisualCards to have no more entries than playerCardGot.
		for (int x = 0; x < playerVisualCards.Count; x++) {
			playerVisualCards [x].sprite = visualCards [playerCardGot [x]];
		}
	}

	/// <summary>
	/// Remotes the got cards RPC. Setting values of remote users 
	/// Which cards i.e. suits they got after sorting.
	/// </summary>
	/// <param name="tableID">Table ID of the player.</param>
	/// <param name="spades">Spades in his hand.</param>
	/// <param name="diamonds">Diamonds in his hand.</param>
	/// <param name="clubs">Clubs in his hand.</param>
	/// <param name="hearts">Hearts in his hand.</param>
	[RPC] public void remoteGotCardsRPC(int tableID,int spades,int diamonds,int clubs,int hearts){
		print ("remoteGotCardsRPC(tableID = "+tableID + ", diamonds = "+ diamonds + ", clubs = "+ clubs + ", hearts = "+ hearts+")");
		if (tableID < 1 || tableID > remoteGotSpades.Length || tableID > remoteGotDiamonds.Length
			|| tableID > remoteGotClubs.Length || tableID > remoteGotHearts.Length) {
			Debug.LogWarning ("remoteGotCardsRPC: table ID out of range (" + tableID + ")");
			return;
		}
		for (int a = 0; a < playerCardGot.Count; a++) {
			remoteGotSpades [tableID-1] = spades;
			remoteGotDiamonds [tableID-1] = diamonds;
			remoteGotClubs [tableID-1] = clubs;
			remoteGotHearts [tableID-1] = hearts;
		}
	}

	/// <summary>
	/// Updates the round count and the round's trump suit.
	/// </summary>
	void UpdateRoundCount(){
		print ("UpdateRoundCount()");
		roundCount++;
		// roundCount cycles 1 to 4, rotating the trump suit through Spade, Diamond, Club and
		// Heart.
		if (roundCount == 5) {
			roundCount = 1;
		}
		switch (roundCount) {
		case 1:
			currentSirSuit = Suit.Spade;
			currentSuitUI.text = "Spade";
			break;
		case 2:
			currentSirSuit = Suit.Diamond;
			currentSuitUI.text = "Diamond";
			break;
		case 3:
			currentSirSuit = Suit.Club;
			currentSuitUI.text = "Club";
			break;
		case 4:
			currentSirSuit = Suit.Heart;
			currentSuitUI.text = "Heart";
			break;
		}
	}

	/// <summary>
	/// Cards the selected for drawn.
	/// </summary>
	/// <param name="g">The selected card object.</param>
	public void CardSelectedForDrawn(GameObject g){
		print ("CardSelectedFromDrawn(GameObject g)");
		// g.name must be the 1-based slot number. Played (yellow) cards cannot be picked. The
		// previous unplayed pick goes back to white, and the new one stays grey until it is drawn.
		if (playerVisualCards [Int32.Parse (g.name) - 1].color != Color.yellow) {
			drawButton.interactable = true;
			if (playerVisualCards [cardSelectedInRound].color != Color.yellow) {
				playerVisualCards [cardSelectedInRound].color = Color.white;
			}
			cardSelectedInRound = Int32.Parse (g.name) - 1;
			playerVisualCards [cardSelectedInRound].color = Color.grey;
		}
	}

	/// <summary>
	/// Stores the playing cards in object.
	/// Sets suit and value as enum key-pair values.
	/// </summary>
	void StorePlayingCardsInObject(){
		print ("StorePlyingCardsInObject()");
		int size = 0;
		foreach (Suit s in Enum.GetValues(typeof(Suit))){
			foreach(Value v in Enum.GetValues(typeof(Value))){
				// Enum.GetValues returns members sorted by value, so suits run Spade, Diamond,
				// Club, Heart and values run Two to Ace, with Ace = 14 last. A card index is
				// therefore suit * 13 + (value - 2). For example, 0 is the Two of Spade, 12 the
				// Ace of Spade, 13 the Two of Diamond and 51 the Ace of Heart. The visualCards
				// sprites must follow the same order.
				playingCard[size] = new PlayingCard (s,v);
				size++;
			}
		}
	}
}
