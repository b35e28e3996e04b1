// Stand-in for Photon Unity Networking (PUN) and Photon's cloud game server, which can't be had here:
// rooms kept in this process, one connection per device (a PhotonHandler kept across levels) whose incoming
// messages wait in a queue for the device's next frame, as over a network. Only the members the game's scripts call.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView {
			get { return GetComponent<PhotonView> (); }
		}
	}
}

public enum PhotonTargets
{
	All,
	Others,
	AllBuffered
}

public enum PeerState
{
	Disconnected,
	Connecting,
	JoinedLobby,
	Joining,
	Joined
}

public class PhotonStream
{
}

public class PhotonMessageInfo
{
}

public class TypedLobby
{
}

public class RoomOptions
{
	public bool isVisible = true, isOpen = true;
	public int maxPlayers;
}

public class PhotonPlayer
{
	public int ID = -1;
	public string name = "";
	internal PhotonHandler connection;
}

public class Room
{
	public string name;
	public int maxPlayers;
	public List<PhotonPlayer> players = new List<PhotonPlayer> ();
	internal List<Action> buffered = new List<Action> ();
	internal int lastID;
}

public class PhotonView : UnityEngine.MonoBehaviour
{
	public int viewID;

	/// <summary>
	/// Runs the [RPC] method of that name on the views with this viewID: All at once here and on the others
	/// through their queues, Others only there, AllBuffered like All and for whoever joins later.
	/// </summary>
	public void RPC (string methodName, PhotonTargets target, params object[] parameters)
	{
		int id = viewID;
		Action run = () => PhotonNetwork.Execute (id, methodName, parameters);
		if (target != PhotonTargets.Others)
			run ();
		var room = PhotonNetwork.room;
		if (room == null)
			return;
		foreach (var p in room.players.Where (p => p != PhotonNetwork.player))
			p.connection.incoming.Enqueue (run);
		if (target == PhotonTargets.AllBuffered)
			room.buffered.Add (run);
	}
}

/// <summary>
/// A device's connection to the game server, kept across levels.
/// </summary>
public class PhotonHandler : UnityEngine.MonoBehaviour
{
	internal Queue<Action> incoming = new Queue<Action> ();
	internal PeerState state;
	internal Room room;
	internal PhotonPlayer player = new PhotonPlayer ();

	/// <summary>
	/// Handles what arrived before this frame; after a message that loads a level the rest wait for the new level.
	/// </summary>
	void Update ()
	{
		for (int n = incoming.Count; n > 0 && incoming.Count > 0 && Device.Current.pendingLevel < 0; n--)
			incoming.Dequeue () ();
	}

	void OnApplicationQuit ()
	{
		PhotonNetwork.Disconnect ();
	}
}

public static class PhotonNetwork
{
	/// <summary>
	/// The rooms on the stand-in game server, shared by every device of the process.
	/// </summary>
	public static List<Room> rooms = new List<Room> ();

	static PhotonHandler connection {
		get {
			var g = GameObject.Find ("PhotonMono");
			if (g != null)
				return g.GetComponent<PhotonHandler> ();
			g = new GameObject ("PhotonMono");
			UnityEngine.Object.DontDestroyOnLoad (g);
			return g.AddComponent<PhotonHandler> ();
		}
	}

	public static string playerName {
		get { return player.name; }
		set { player.name = value; }
	}

	public static PhotonPlayer player {
		get { return connection.player; }
	}

	public static Room room {
		get { return connection.room; }
	}

	public static PeerState connectionStateDetailed {
		get { return connection.state; }
	}

	public static bool insideLobby {
		get { return connection.state == PeerState.JoinedLobby; }
	}

	public static int countOfRooms {
		get { return rooms.Count; }
	}

	/// <summary>
	/// True for the player who has been in the room longest.
	/// </summary>
	public static bool isMasterClient {
		get { return room != null && room.players [0] == player; }
	}

	public static PhotonPlayer[] playerList {
		get { return room == null ? new [] { player } : room.players.ToArray (); }
	}

	public static bool ConnectUsingSettings (string gameVersion)
	{
		var c = connection;
		c.state = PeerState.Connecting;
		Reply (c, PeerState.JoinedLobby, "OnJoinedLobby");
		return true;
	}

	public static bool JoinRoom (string roomName)
	{
		var c = connection;
		var r = rooms.FirstOrDefault (x => x.name == roomName);
		if (r == null || r.players.Count >= r.maxPlayers)
			Reply (c, c.state, "OnPhotonJoinRoomFailed");
		else
			Enter (c, r);
		return true;
	}

	public static bool CreateRoom (string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		var c = connection;
		if (rooms.Any (x => x.name == roomName)) {
			Reply (c, c.state, "OnPhotonCreateRoomFailed");
			return true;
		}
		var r = new Room { name = roomName, maxPlayers = roomOptions.maxPlayers };
		rooms.Add (r);
		Enter (c, r);
		return true;
	}

	/// <summary>
	/// The device leaves its room, what is in flight is lost, then OnDisconnectedFromPhoton.
	/// </summary>
	public static void Disconnect ()
	{
		var c = connection;
		c.incoming.Clear ();
		var r = c.room;
		if (r != null) {
			r.players.Remove (c.player);
			c.room = null;
			if (r.players.Count == 0)
				rooms.Remove (r);
			foreach (var p in r.players)
				p.connection.incoming.Enqueue (() => Device.Current.Broadcast ("OnPhotonPlayerDisconnected", c.player));
		}
		c.state = PeerState.Disconnected;
		Device.Current.Broadcast ("OnDisconnectedFromPhoton");
	}

	static void Reply (PhotonHandler c, PeerState state, string callback)
	{
		c.incoming.Enqueue (() => {
			c.state = state;
			Device.Current.Broadcast (callback);
		});
	}

	static void Enter (PhotonHandler c, Room r)
	{
		c.state = PeerState.Joining;
		c.room = r;
		c.player.ID = ++r.lastID;
		c.player.connection = c;
		foreach (var p in r.players)
			p.connection.incoming.Enqueue (() => Device.Current.Broadcast ("OnPhotonPlayerConnected", c.player));
		r.players.Add (c.player);
		Reply (c, PeerState.Joined, "OnJoinedRoom");
		foreach (var run in r.buffered)
			c.incoming.Enqueue (run);
	}

	/// <summary>
	/// Runs an RPC on the device being run: the [RPC] method of that name on the components of the views with that viewID.
	/// </summary>
	internal static void Execute (int viewID, string methodName, object[] parameters)
	{
		var views = Device.Current.objects.SelectMany (o => o.components.OfType<PhotonView> ()).Where (v => v.viewID == viewID).ToList ();
		foreach (var c in views.SelectMany (v => v.gameObject.components)) {
			var m = c.GetType ().GetMethod (methodName);
			if (m != null && m.GetCustomAttribute<RPC> () != null)
				Device.Call (c, m, parameters);
		}
	}
}
