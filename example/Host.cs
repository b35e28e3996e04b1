// The console host: plays Unity's part for the game in src/. It opens one device per player, builds the
// two scenes on each in code, runs frames, turns typed commands into clicks and prints each device's screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Runs several players' copies of the game in one process, each on its own Device, and builds the
/// lobby (level 0) and table scenes in code through Device.LevelBuilder. Each call that touches
/// objects or Photon goes through Use first, because GameObject.Find, the Photon connection and
/// AllLoggedInUsers all read whichever device is current. Run either advances time on all devices
/// ("wait") or acts on one device's objects, and then returns Show's text for that device. Wait
/// steps the devices in fixed order, so a lower-numbered device's message can be handled by a
/// higher-numbered one in the same step, while the reverse waits for the next step.
/// </summary>
public class Host
{
	List<Device> devices = new List<Device> ();
	/// <summary>
	/// Each device's own AllLoggedInUsers.fbUserID array, with nine entries. Use swaps it into the
	/// static field, so one player's writes never show on another's.
	/// </summary>
	List<string[]> userIDs = new List<string[]> ();

	/// <summary>
	/// Opens a device for each player name and loads the lobby on it.
	/// </summary>
	public Host (params string[] names)
	{
		// Rooms and game time are static and shared by every device, so each new Host starts from
		// an empty server at time zero.
		PhotonNetwork.rooms.Clear ();
		Device.now = 0;
		Device.LevelBuilder = Build;
		foreach (var name in names) {
			devices.Add (new Device ());
			userIDs.Add (new string[9]);
			// Use must come before playerName and Load, because the Photon connection object and
			// the lobby objects are created in the current device.
			Use (devices.Count);
			PhotonNetwork.playerName = name;
			// Load keeps the PhotonMono object that the playerName line created, because that
			// object is marked DontDestroyOnLoad.
			devices [devices.Count - 1].Load (0);
		}
	}

	static void Main (string[] args)
	{
		var host = new Host (args.Length > 0 ? args : new [] { "Ann", "Bob" });
		string line;
		while ((line = Console.ReadLine ()) != null) {
			if (line.Trim () == "")
				continue;
			// The caught exceptions come from a bad number, too few words or a device number
			// outside the list (e.g. "3 show" with two players). Any other exception ends the
			// program.
			try {
				Console.Write (host.Run (line));
			} catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException) {
				Console.WriteLine ("unknown command: " + line);
			}
		}
	}

	/// <summary>
	/// Makes device n (from 1) the one being run, with the static AllLoggedInUsers of its own, as on its own phone.
	/// </summary>
	public Device Use (int n)
	{
		AllLoggedInUsers.fbUserID = userIDs [n - 1];
		return Device.Current = devices [n - 1];
	}

	/// <summary>
	/// Game time passes on every device, in frames of 0.1 s.
	/// </summary>
	public void Wait (double seconds)
	{
		// Only whole frames run: 0.3 s gives Math.Round(0.3 / 0.1f) = 3 frames, and 0.04 s gives
		// none.
		for (int f = 0; f < Math.Round (seconds / Device.deltaTime); f++) {
			Device.now += Device.deltaTime;
			for (int n = 1; n <= devices.Count; n++)
				Use (n).Frame ();
		}
	}

	/// <summary>
	/// Runs one command line and returns what it prints.
	/// </summary>
	public string Run (string line)
	{
		var words = line.Trim ().Split (' ');
		if (words [0] == "wait") {
			Wait (double.Parse (words [1], CultureInfo.InvariantCulture));
			return "";
		}
		int n = int.Parse (words [0]);
		var d = Use (n);
		string arg = string.Join (" ", words.Skip (2));
		// A closed device ignores every command, unknown ones included, and only prints "closed".
		if (!d.closed) {
			switch (words [1]) {
			case "play":
				Click ("PlayNow");
				break;
			case "bid":
				// Find sees only active objects, and BidField sits under the Bid object that Build
				// leaves inactive. So "bid" does nothing until the game shows the popup.
				var field = Find<InputField> ("BidField");
				if (field != null)
					Device.Run (() => field.onEndEdit.Invoke (field.text = arg));
				break;
			case "card":
				Click (arg);
				break;
			case "draw":
				Click ("Draw");
				break;
			case "volume":
				var label = Find<ShowSliderValue> ("Volume");
				if (label != null)
					label.UpdateLabel (float.Parse (arg, CultureInfo.InvariantCulture));
				break;
			case "mouse":
				d.mousePosition = new Vector3 (float.Parse (words [2], CultureInfo.InvariantCulture), float.Parse (words [3], CultureInfo.InvariantCulture), 0f);
				break;
			case "escape":
				// Input.GetKeyDown reads this in the device's next frame, and the key is cleared
				// at the end of that frame, so it counts for exactly one frame.
				d.keysDown.Add (KeyCode.Escape);
				break;
			case "offline":
				PhotonNetwork.Disconnect ();
				break;
			case "quit":
				// Quit first sends OnApplicationQuit, which disconnects this device, so the others
				// receive OnPhotonPlayerDisconnected.
				d.Quit ();
				break;
			case "show":
				break;
			default:
				throw new FormatException ();
			}
		}
		return Show (n);
	}

	/// <summary>
	/// A click on a button that is shown and interactable.
	/// </summary>
	void Click (string name)
	{
		var button = Find<Button> (name);
		if (button != null && button.interactable)
			Device.Run (button.onClick.Invoke);
	}

	static T Find<T> (string name) where T : class
	{
		var o = GameObject.Find (name);
		return o == null ? null : o.GetComponent<T> ();
	}

	/// <summary>
	/// Device n's screen.
	/// </summary>
	public string Show (int n)
	{
		var d = Use (n);
		if (d.closed)
			return "closed\n";
		if (d.level == 0) {
			var tilt = GameObject.Find ("Window").transform.localRotation.eulerAngles;
			// Maps angles from 0..360 to -180..180; for example, 350 becomes -10.
			Func<float, float> signed = a => a > 180f ? a - 360f : a;
			return string.Format (CultureInfo.InvariantCulture,
				"lobby | status: {0} | connection: {1} | volume: {2} | tilt: {3:0.0} {4:0.0} | play button x: {5:0.0} | screen sleep: {6}\n",
				Find<Text> ("Status").text, d.guiLabel, Find<Text> ("Volume").text, signed (tilt.x), signed (tilt.y),
				GameObject.Find ("PlayNow").transform.localPosition.x, d.sleepTimeout == SleepTimeout.NeverSleep ? "never" : "system");
		}
		var g = Find<MainGameLogic> ("MainGameLogic");
		// Seats with an empty name Text are left out. A "*" marks the seat showing the my-turn
		// sprite, e.g. "Player2=Bob*".
		var seats = Enumerable.Range (1, 9).Select (i => GameObject.Find ("Player" + i))
			.Select (s => new { s, name = s.transform.FindChild ("Text").GetComponent<Text> ().text }).Where (s => s.name != "")
			.Select (s => s.s.name + "=" + s.name + (s.s.GetComponent<Image> ().sprite == g.myTurnSprite ? "*" : ""));
		var hand = g.playerVisualCards.Select (c => c.sprite.name + (c.color == Color.grey ? "(grey)" : c.color == Color.yellow ? "(yellow)" : ""));
		var played = g.deck.Where (i => i.gameObject.activeInHierarchy).Select (i => i.sprite.name);
		return string.Format ("table | status: {0} | trump: {1} | bid: {2} | hands won: {3}\nseats: {4}\nhand: {5}\nplayed: {6}\n",
			g.gameStatus.text, g.currentSuitUI.text, g.currentBidNumberUI.text, g.playerhandsUI.text,
			string.Join (" ", seats), string.Join (" ", hand), string.Join (" ", played));
	}

	/// <summary>
	/// Builds level n on the device being run: 0 the lobby, 1 the table, with the objects and references the scripts use.
	/// </summary>
	void Build (int level)
	{
		if (level == 0) {
			var lobby = new GameObject ("Lobby");
			var join = lobby.AddComponent<TableJoinScript> ();
			lobby.AddComponent<NeverSleepScript> ();
			join.statusText = Make<Text> ("Status");
			var play = Make<Button> ("PlayNow");
			play.gameObject.AddComponent<buttonTransformScript> ();
			play.onClick.AddListener (join.PlayNowClicked);
			new GameObject ("Window").AddComponent<TiltWindow> ();
			Make<Text> ("Volume").gameObject.AddComponent<ShowSliderValue> ();
			return;
		}
		var scripts = new GameObject ("Scripts");
		// An RPC reaches the views with the same viewID on every device, so each device must build
		// these same ids: 1 here and 2 for the game logic.
		scripts.AddComponent<PhotonView> ().viewID = 1;
		var hs = scripts.AddComponent<HandlerScript> ();
		scripts.AddComponent<SendUserInfoScriptGamePlay> ();
		Sprite back = Art ("back"), turn = Art ("turn"), wait = Art ("wait");
		for (int i = 1; i <= 9; i++) {
			var seat = Make<Image> ("Player" + i);
			seat.sprite = wait;
			Make<Text> ("Text", seat.transform);
			Make<Image> ("Picture", Make<Image> ("DP_Mask", seat.transform).transform);
		}
		var logic = new GameObject ("MainGameLogic");
		logic.AddComponent<PhotonView> ().viewID = 2;
		// Awake has already run inside AddComponent. The fields set below are in place before
		// Start, which runs on this device's next frame.
		var g = logic.AddComponent<MainGameLogic> ();
		g.hs = hs;
		// Each card's index is suit * 13 + value, with the suits in order S D C H. So "AS" is 12,
		// "2D" is 13, and index / 13 gives the suit.
		foreach (var suit in "SDCH")
			foreach (var value in "2 3 4 5 6 7 8 9 10 J Q K A".Split (' '))
				g.visualCards.Add (Art (value + suit));
		g.closeCardSprite = back;
		g.myTurnSprite = turn;
		g.notMyTurnSprite = wait;
		for (int k = 1; k <= 13; k++) {
			var card = Make<Image> (k.ToString ());
			card.sprite = back;
			var button = card.gameObject.AddComponent<Button> ();
			button.interactable = false;
			// card is declared inside the loop, so each button passes its own card's object.
			button.onClick.AddListener (() => g.CardSelectedForDrawn (card.gameObject));
			g.playerVisualCards.Add (card);
		}
		for (int i = 0; i < 9; i++) {
			g.deck [i] = Make<Image> ("Table" + i);
			g.deck [i].gameObject.SetActive (false);
		}
		g.bidObject = new GameObject ("Bid");
		g.bidPopUp = Make<Image> ("BidPopUp", g.bidObject.transform).gameObject;
		// The bid field is private on MainGameLogic, so it is set by reflection under that exact
		// name.
		typeof (MainGameLogic).GetField ("nameInputField", BindingFlags.Instance | BindingFlags.NonPublic)
			.SetValue (g, Make<InputField> ("BidField", g.bidPopUp.transform));
		g.bidObject.SetActive (false);
		g.drawButton = Make<Button> ("Draw");
		g.drawButton.interactable = false;
		g.drawButton.onClick.AddListener (g.Draw);
		g.sortButton = new GameObject ("Sort");
		g.gameStatus = Make<Text> ("GameStatus");
		g.currentSuitUI = Make<Text> ("Trump");
		g.currentBidNumberUI = Make<Text> ("BidNumber");
		g.playerhandsUI = Make<Text> ("HandsWon");
		g.waitingText = Make<Text> ("Waiting").gameObject;
		g.timerBid = Make<Image> ("TimerBid").gameObject;
		g.timerDraw = Make<Image> ("TimerDraw").gameObject;
	}

	static T Make<T> (string name, Transform parent = null) where T : Component, new()
	{
		var o = new GameObject (name);
		if (parent != null)
			o.transform.SetParent (parent);
		return o.AddComponent<T> ();
	}

	/// <summary>
	/// Missing art: a blank sprite with the name of the picture it stands for.
	/// </summary>
	static Sprite Art (string name)
	{
		// Only the name set below is read later, by Show. The texture and the rectangle are not
		// kept.
		var s = Sprite.Create (new Texture2D (1, 1), new Rect (0f, 0f, 1f, 1f), Vector2.zero);
		s.name = name;
		return s;
	}
}
