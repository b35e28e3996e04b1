/// <summary>
/// Byte lobby kinds: Default is 0 and SqlLobby is 2, with no member at 1.
/// </summary>
public enum LobbyType : byte
{
	Default = 0,
	SqlLobby = 2
}
