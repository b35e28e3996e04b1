/// <summary>
/// Three log levels from ErrorsOnly through Informational to Full, numbered 0 to 2.
/// </summary>
public enum PhotonLogLevel
{
	ErrorsOnly,
	Informational,
	Full,
}
