/// <summary>
/// Stored as a byte; FillRoom is 0 and therefore the default value.
/// </summary>
public enum MatchmakingMode : byte
{
	/// <summary>Default mode: Fill rooms until they are full.</summary>
	FillRoom,
	/// <summary>Distribute players as evenly as possible across all rooms.</summary>
	SerialMatching,
	/// <summary>Pick rooms at random when they are not full.</summary>
	/// <remarks>Can be used to expand the player count far beyond MaxPlayers, if enough rooms are available.</remarks>
	RandomMatching
}
