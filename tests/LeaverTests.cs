using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// A player who leaves the table: the master client draws his cards, through the host.
/// </summary>
public class LeaverTests
{
	/// <summary>
	/// Device n, the master client, plays the round out; each time the turn of the player who left (seat index left)
	/// comes, one of his cards not yet played must show, of the lead suit when he holds it.
	/// </summary>
	static void PlayRoundForTheLeaver (Host host, int n, int left, string bid = null)
	{
		host.Use (n);
		Assert.True (PhotonNetwork.isMasterClient);
		var g = GameObject.Find ("MainGameLogic").GetComponent<MainGameLogic> ();
		Assert.Equal (13, Enumerable.Range (0, 13).Select (b => g.playerCardsArray [left, b]).Distinct ().Count ());
		var his = Enumerable.Range (0, 13).Where (b => !g.cardsDrawn [left, b]).Select (b => g.playerCardsArray [left, b]).ToList ();
		Assert.Empty (his.Select (c => g.visualCards [c].name).Intersect (LobbyTests.Hand (host.Show (n))));
		if (bid != null)
			host.Run (n + " bid " + bid);
		for (int trick = his.Count; trick > 0; trick--) {
			Assert.Equal (n, TableTests.Turn (host, n));
			var mine = TableTests.Play (host, n);
			var played = TableTests.Played (host.Show (n)).Split (' ');
			int card = g.visualCards.FindIndex (s => s.name == (played [0] == mine ? played [1] : played [0]));
			Assert.Contains (card, his);
			his.Remove (card);
			int lead = g.visualCards.FindIndex (s => s.name == played [0]) / 13;
			if (played [0] == mine && his.Concat (new [] { card }).Any (c => c / 13 == lead))
				Assert.Equal (lead, card / 13);
			host.Wait (0.3);
		}
		host.Wait (5.1 + 12);
	}

	[Fact]
	public void TheMasterClientDrawsForAPlayerWhoLeftAndDealsHimAgain ()
	{
		var host = TableTests.Bidding ();
		host.Run ("2 quit");
		host.Wait (0.2);
		PlayRoundForTheLeaver (host, 1, 1);
		Assert.Contains ("trump: Diamond", host.Show (1));
		PlayRoundForTheLeaver (host, 1, 1, "3");
	}

	[Fact]
	public void WhenTheMasterClientLeavesTheOtherPlaysForHimAndDeals ()
	{
		var host = TableTests.Bidding ();
		TableTests.Play (host, 1);
		host.Run ("1 quit");
		host.Wait (0.3);
		TableTests.Play (host, 2);
		PlayRoundForTheLeaver (host, 2, 0);
		Assert.Contains ("trump: Diamond", host.Show (2));
		PlayRoundForTheLeaver (host, 2, 0, "3");
	}

	[Fact]
	public void TheLeaversIDIsGone ()
	{
		var host = LobbyTests.Seated ("Ann", "Bob");
		host.Run ("2 quit");
		host.Wait (0.2);
		host.Use (1);
		Assert.Equal (new [] { "Ann", "" }, AllLoggedInUsers.fbUserID.Take (2));
	}
}
