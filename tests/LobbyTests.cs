/*
 * Tests drive a Host with text commands to device n ("n play", "n offline", "n volume", "n
 * escape"), let game time pass with Wait, and check the screen text that Show or Run returns.
 * Use(n) comes before reading per-device state such as PhotonNetwork.room. Seated is the setup
 * that TableTests and LeaverTests build on.
 */
using System.Linq;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// The lobby and sitting at the table, run through the host as a user would.
/// </summary>
public class LobbyTests
{
	/// <summary>
	/// A host whose players pressed Play Now one after the other and sat at the table.
	/// </summary>
	internal static Host Seated (params string[] names)
	{
		var host = new Host (names);
		// Players press Play one second apart, so they join in name order and get player IDs 1, 2,
		// 3 and so on.
		for (int n = 1; n <= names.Length; n++) {
			host.Run (n + " play");
			host.Wait (1);
		}
		host.Wait (2);
		return host;
	}

	/// <summary>
	/// The 13 sprite names of the hand line of a table screen.
	/// </summary>
	internal static string[] Hand (string screen)
	{
		return screen.Split ('\n') [2].Substring ("hand: ".Length).Split (' ');
	}

	[Fact]
	public void PlayNowJoinsRoom1AndATenthPlayerCreatesRoom2 ()
	{
		var host = Seated (Enumerable.Range (1, 10).Select (n => "P" + n).ToArray ());
		for (int n = 1; n <= 10; n++) {
			Assert.StartsWith ("table |", host.Show (n));
			host.Use (n);
			Assert.Equal (n < 10 ? "Room1" : "Room2", PhotonNetwork.room.name);
		}
	}

	[Fact]
	public void DroppedConnectionInTheLobbyRetriesAndReachesTheTable ()
	{
		var host = new Host ("Ann");
		host.Run ("1 play");
		host.Wait (0.1);
		// Going offline while in the lobby must show the retry status at once, and a second later
		// the device should be at the table.
		Assert.Contains ("status: Joining Lobby please wait...", host.Run ("1 offline"));
		host.Wait (1);
		Assert.StartsWith ("table |", host.Show (1));
	}

	[Fact]
	public void EachDeviceSitsItselfFirstAndKnowsEveryPlayersID ()
	{
		var host = Seated ("Ann", "Bob", "Cid");
		// Seats are counted from the device itself: seat = (ID - own ID) mod 9 + 1. On device 3,
		// Ann (ID 1) gives (1 - 3) mod 9 + 1 = 8.
		Assert.Contains ("seats: Player1=Ann Player2=Bob Player3=Cid\n", host.Show (1));
		Assert.Contains ("seats: Player1=Bob Player2=Cid Player9=Ann\n", host.Show (2));
		Assert.Contains ("seats: Player1=Cid Player8=Ann Player9=Bob\n", host.Show (3));
		for (int n = 1; n <= 3; n++) {
			host.Use (n);
			Assert.Equal (new [] { "Ann", "Bob", "Cid" }, AllLoggedInUsers.fbUserID.Take (3));
		}
	}

	[Fact]
	public void LobbyLabelsTiltSlideSleepAndEscape ()
	{
		var host = new Host ("Ann", "Bob");
		Assert.Contains ("volume: 25%", host.Run ("1 volume 0.25"));
		host.Run ("1 mouse 800 600");
		host.Wait (2);
		var screen = host.Show (1);
		Assert.Contains ("tilt: -3.0 5.0", screen);
		Assert.Contains ("play button x: -300.0", screen);
		Assert.Contains ("screen sleep: never", screen);
		Assert.Contains ("connection: Disconnected", screen);
		host.Run ("1 play");
		host.Wait (0.1);
		Assert.Contains ("connection: JoinedLobby", host.Show (1));
		host.Run ("2 escape");
		host.Wait (0.1);
		Assert.Equal ("closed\n", host.Show (2));
	}

	[Fact]
	public void TwoPlayersAreDealtThirteenDifferentCardsEachSortedBySuit ()
	{
		var host = Seated ("Ann", "Bob");
		host.Wait (20);
		var hands = new [] { Hand (host.Show (1)), Hand (host.Show (2)) };
		foreach (var hand in hands) {
			Assert.Equal (13, hand.Distinct ().Count ());
			Assert.DoesNotContain ("back", hand);
			// Each card's suit is its last letter's index in "SDCH", so a sorted hand runs Spades,
			// Diamonds, Clubs, then Hearts.
			var suits = hand.Select (c => "SDCH".IndexOf (c [c.Length - 1])).ToList ();
			Assert.Equal (suits.OrderBy (s => s), suits);
		}
		Assert.Empty (hands [0].Intersect (hands [1]));
	}
}
