using UnityEngine;

/// <summary>
/// Holds this player's ID and the seat of each player on this device's table.
/// </summary>
public class HandlerScript : MonoBehaviour
{
	/// <summary>
	/// This player's ID (PhotonNetwork.player.ID), read by MainGameLogic.Start.
	/// </summary>
	public int playerID;

	/// <summary>
	/// Seat (1 to 9) of each player on this table, by player ID - 1.
	/// </summary>
	public int[] onTableID = new int[9];

	void Awake ()
	{
		playerID = PhotonNetwork.player.ID;
	}
}
