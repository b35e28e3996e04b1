namespace ExitGames.Client.Photon
{
	/// <summary>
	/// Stored as a byte with implicit values Others 0, All 1, MasterClient 2.
	/// </summary>
	public enum ReceiverGroup : byte
	{
		/// <summary>Sends the evet to all other players who are in the same room (better use the property to check who's here).</summary>
		Others, 
		/// <summary>Sends the evet to all in same room, including this client.</summary>
		All, 
		/// <summary>Sends the event to the Master Client only.</summary>
		MasterClient
	}
}
