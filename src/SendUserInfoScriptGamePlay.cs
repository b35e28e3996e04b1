/*
 * Announces the local player to the room and shows each player's name and picture at a table seat.
 * On Start it sends three buffered RPCs in order: the seat mapping first, because SetUserInfo
 * looks the seat up in hs.onTableID; then the picture bytes and name; then the id stored in
 * AllLoggedInUsers. Seats are counted relative to hs.playerID. When a player leaves, their stored
 * id is cleared.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class SendUserInfoScriptGamePlay : MonoBehaviour 
{
	private static Dictionary<string, string> profile = null;
	private static List<object> friends = null;

	public Texture2D[] profilePic;
	public string[] firstName;
	
	private bool haveUserPicture = false;
	
	public Transform canvasObj;
	
	private string fbUserId;
	private string fbUserName;
	private string fbUserFirstName;
	private Texture2D fbUserPic;
	
	private byte[] pictureBytes;
	
	private PhotonView photonV;
	
	[HideInInspector]
	public HandlerScript hs;
	
	void Awake()
	{
		Debug.Log ("Awake Call Finished");
		profilePic = new Texture2D[9];
		firstName = new string[9];

		// If no "Scripts" object exists, obj.name throws and hs stays null, so every RPC handler
		// below only logs.
		try
		{
			GameObject obj = GameObject.Find ("Scripts");
			Debug.Log (obj.name);
			
			hs = obj.GetComponent<HandlerScript> ();
		}
		catch(NullReferenceException ex)
		{
			Debug.Log (ex.ToString ());
			hs = null;
		}
	}
	
	// Use this for initialization
	void Start () 
	{
		Debug.Log ("Start Call Finished");
		photonV = GetComponent<PhotonView> ();
		fbUserId = PhotonNetwork.playerName;
		fbUserFirstName = PhotonNetwork.playerName;
		pictureBytes = new byte[0];
		int id = PhotonNetwork.player.ID;
		photonV.RPC ("UpdateOnTableID", PhotonTargets.AllBuffered, id);
		photonV.RPC ("SetUserInfo", PhotonTargets.AllBuffered, pictureBytes, fbUserFirstName, id);
		photonV.RPC ("SetUserIDForServer", PhotonTargets.AllBuffered, fbUserId, id - 1);
	}
	
	[RPC]
	public void SetUserInfo(byte[] textureBytes, string fName, int playerID)
	{
		if(hs != null)
		{
			Texture2D tempTex = new Texture2D(2, 2);
			tempTex.LoadImage (textureBytes);

			// playerID is 1-based; onTableID turns it into a 1-based seat, which names the Player
			// object and, minus one, indexes profilePic.
			int temptableID = hs.onTableID[playerID - 1];

			profilePic[temptableID - 1] = tempTex;

			GameObject obj = GameObject.Find("Player"+temptableID);
			obj.transform.FindChild("DP_Mask").GetChild(0).gameObject.GetComponent<UnityEngine.UI.Image>().sprite = 
								Sprite.Create(profilePic[temptableID - 1], 
								              new Rect(0.0f, 0.0f, profilePic[temptableID - 1].width, profilePic[temptableID - 1].height), 
								              new Vector2(0.5f, 0.5f));
			
			obj.transform.FindChild("Text").gameObject.GetComponent<UnityEngine.UI.Text>().text = fName;
		}
		else
		{
			Debug.Log ("HandlerScript is null, dude!");
		}
	}
	
	[RPC]
	public void UpdateOnTableID(int tableID)
	{
		if(hs != null)
		{
			// Rotates ids so hs.playerID lands on seat 1. With hs.playerID 3, id 5 gives diff 2
			// and seat 3; with nine entries, id 1 gives diff -2 and seat 9 + 1 - 2 = 8.
			int getDiff = tableID - hs.playerID;
			
			if(getDiff >= 0)
			{
				hs.onTableID[tableID - 1] = getDiff + 1;
			}
			else
			{
				hs.onTableID[tableID - 1] = hs.onTableID.Length + 1 + getDiff;
			}
			Debug.Log ("onTableID["+(tableID - 1)+"] = "+hs.onTableID[tableID-1]);
		}
		else
		{
			Debug.Log ("HandlerScript is null, dude!");
		}
	}

	[RPC]
	public void SetUserIDForServer(string id, int index)
	{
		AllLoggedInUsers.fbUserID[index] = id;
		Debug.Log ("FB User Added : "+id);
	}

	/// <summary>
	/// Called by PUN when a player leaves the room: his id is dropped.
	/// </summary>
	void OnPhotonPlayerDisconnected (PhotonPlayer player)
	{
		// Player ids start at 1, so id minus one matches the index that Start sends to
		// SetUserIDForServer.
		RemoveUserIDForServer (player.ID - 1);
	}

	[RPC]
	public void RemoveUserIDForServer(int id)
	{
		Debug.Log ("FB User Removed : "+AllLoggedInUsers.fbUserID[id]);
		AllLoggedInUsers.fbUserID[id] = string.Empty;
	}
}
