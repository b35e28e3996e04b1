/// <summary>
/// Ids of the users at the table, by player ID - 1.
/// </summary>
public class AllLoggedInUsers
{
	public static string[] fbUserID = new string[9];
}
