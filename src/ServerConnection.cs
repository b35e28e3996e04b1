public enum ServerConnection
{
	MasterServer,
	GameServer,
	NameServer
}
