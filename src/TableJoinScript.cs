/*
 * Joins a table by trying rooms named Room1, Room2 and so on, then loads the next scene once
 * inside a room. A failed join moves to the next number until joinRoom exceeds the listed room
 * count. At that point it creates that room, hidden, open and for nine players; a failed create
 * does the reverse. Disconnects, reaching the lobby and the Play button all either reconnect or
 * join "Room" plus joinRoom. Update shows the status and quits on Escape.
 */
using UnityEngine;
using UnityEngine.UI;

public class TableJoinScript : MonoBehaviour 
{
	public Text statusText;

	public int joinRoom;
	
	// Use this for initialization
	void Start () 
	{
		// Room numbering is 1-based.
		joinRoom = 1;
	}
	
	void OnPhotonJoinRoomFailed()
	{
		Debug.Log (joinRoom);
		Debug.Log (PhotonNetwork.countOfRooms);
		// With two rooms listed: Room1 fails and Room2 is tried, Room2 fails and Room3 is tried,
		// then 3 > 2 so Room3 is created.
		if(joinRoom > PhotonNetwork.countOfRooms)
		{
			RoomOptions ro = new RoomOptions() { isVisible = false, maxPlayers = 9, isOpen = true };
			PhotonNetwork.CreateRoom("Room"+joinRoom, ro, null);
		}
		else
		{
			joinRoom += 1;
			PhotonNetwork.JoinRoom("Room" + joinRoom);
		}
	}
	
	void OnPhotonCreateRoomFailed()
	{
		// Past the room count a failed create tries the next name; otherwise it joins the current
		// name instead.
		if(joinRoom > PhotonNetwork.countOfRooms)
		{
			joinRoom += 1;
			RoomOptions ro = new RoomOptions() { isVisible = false, maxPlayers = 9, isOpen = true };
			PhotonNetwork.CreateRoom("Room"+joinRoom, ro, null);
		}
		else
		{
			PhotonNetwork.JoinRoom("Room" + joinRoom);
		}
	}
	
	void OnJoinedRoom()
	{
		Debug.Log ("OnJoinedRoom : "+PhotonNetwork.room.name);
		// Loads the scene after the current one in build order.
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	void OnDisconnectedFromPhoton()
	{
		Debug.Log ("OnDisconnectedFromPhoton");
		statusText.text = "Connection failed, please retrying...";

		// Both platform branches take the same actions; only the status text differs.
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer)
		{
			statusText.text = "Lobby Joined, Please wait...";
			if(PhotonNetwork.insideLobby)
			{
				PhotonNetwork.JoinRoom("Room" + joinRoom);
			}
			else
			{
				PhotonNetwork.ConnectUsingSettings("1.0");
			}
		}
		else
		{
			if(PhotonNetwork.insideLobby)
			{
				statusText.text = "Joining Table please wait...";
				PhotonNetwork.JoinRoom("Room" + joinRoom);
			}
			else
			{
				statusText.text = "Joining Lobby please wait...";
				PhotonNetwork.ConnectUsingSettings("1.0");
			}
		}
	}
	
	void OnJoinedLobby()
	{
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer)
		{
			statusText.text = "Lobby Joined, Joining Table Please wait...";
			PhotonNetwork.JoinRoom("Room" + joinRoom);
		}
		else
		{
			statusText.text = "Lobby Joined, Joining Table Please wait...";
			PhotonNetwork.JoinRoom("Room" + joinRoom);
		}
	}

	public void PlayNowClicked () 
	{
		if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.WindowsWebPlayer)
		{
			statusText.text = "Lobby Joined, Please wait...";
			if(PhotonNetwork.insideLobby)
			{
				PhotonNetwork.JoinRoom("Room" + joinRoom);
			}
			else
			{
				PhotonNetwork.ConnectUsingSettings("1.0");
			}
		}
		else
		{
			if(PhotonNetwork.insideLobby)
			{
				statusText.text = "Joining Table please wait...";
				PhotonNetwork.JoinRoom("Room" + joinRoom);
			}
			else
			{
				statusText.text = "Joining Lobby please wait...";
				PhotonNetwork.ConnectUsingSettings("1.0");
			}
		}
	}

	void Update () 
	{
		if(PhotonNetwork.connectionStateDetailed == PeerState.Joined)
		{
			statusText.text = "Table Joined, Creating your siting...";
		}

		if(Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}
	
	void OnGUI()
	{
		GUILayout.Label(PhotonNetwork.connectionStateDetailed.ToString());
	}
}
