/// <summary>
/// Internal list of four join modes, implicitly numbered zero to three.
/// </summary>
internal enum JoinType
{
	CreateGame, JoinGame, JoinRandomGame, JoinOrCreateOnDemand
}
