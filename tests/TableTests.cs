using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The table: bids, draws, tricks, time-outs and rounds, with two devices through the host.
/// </summary>
public class TableTests
{
	/// <summary>
	/// Ann and Bob at the table with their cards dealt.
	/// </summary>
	internal static Host Dealt ()
	{
		var host = LobbyTests.Seated ("Ann", "Bob");
		// These tests allow twelve seconds of game time for the deal to reach both hands.
		host.Wait (12);
		return host;
	}

	internal static Host Bidding ()
	{
		var host = Dealt ();
		// Ann bids 3 and Bob 4. The round-end test compares these bids with the hands won.
		host.Run ("1 bid 3");
		host.Run ("2 bid 4");
		host.Wait (0.5);
		return host;
	}

	static string Line (string screen, int line, string label)
	{
		// The label is cut off by length only, without checking its text, so a line shorter than
		// the label throws.
		return screen.Split ('\n') [line].Substring (label.Length);
	}

	internal static string Played (string screen)
	{
		return Line (screen, 3, "played: ");
	}

	internal static string Status (string screen)
	{
		// The screen starts "table | status: ...", so the field at index 1 is the status.
		return screen.Split (" | ") [1].Substring ("status: ".Length);
	}

	static char Suit (string card)
	{
		return card [card.Length - 1];
	}

	static int Value (string card)
	{
		// A leading "10" becomes "T" so that one character gives the value: T is at index 8, which
		// gives 10. Q gives 12 and A gives 14.
		return "23456789TJQKA".IndexOf (card.Replace ("10", "T") [0]) + 2;
	}

	/// <summary>
	/// Lets frames pass until done holds, for up to 70 s; returns the seconds waited.
	/// </summary>
	internal static double Until (Host host, Func<bool> done)
	{
		double waited = 0;
		// Checks before each 0.1 s step, so it returns 0 when done already holds. The 70 s cap
		// keeps a stuck game from hanging the test.
		for (; !done () && waited < 70; waited += 0.1)
			host.Wait (0.1);
		return waited;
	}

	/// <summary>
	/// The device whose turn it is, once there is one and the others have seen it (a player is slower than the network).
	/// </summary>
	internal static int Turn (Host host, int players = 2)
	{
		int turn = 0;
		// FirstOrDefault gives 0 when no screen shows the turn, so 0 means none. That is what Turn
		// returns if 70 s pass.
		Until (host, () => (turn = Enumerable.Range (1, players).FirstOrDefault (n => host.Show (n).Contains ("Its your turn"))) != 0);
		host.Wait (0.3);
		return turn;
	}

	/// <summary>
	/// Device n clicks a card it may play (of the lead suit when it has one, or of the suit given) and Draw; returns the card.
	/// </summary>
	internal static string Play (Host host, int n, char suit = ' ')
	{
		var screen = host.Show (n);
		var lead = Played (screen).Split (' ') [0];
		var hand = LobbyTests.Hand (screen);
		// A yellow mark is a card already drawn (see the draw test), so free holds the positions
		// still playable.
		var free = Enumerable.Range (0, 13).Where (k => !hand [k].Contains ("(yellow)")).ToList ();
		// With nothing played, or a back showing, the suit passed in is kept. The default ' '
		// matches no card.
		if (lead != "" && lead != "back")
			suit = Suit (lead);
		// Takes the first free card of the suit, falling back to the first free card of any suit.
		// Example: suit ' ' gives the first free card.
		int pick = free.Where (k => Suit (hand [k]) == suit).Concat (free).First ();
		host.Run (n + " card " + (pick + 1));
		host.Run (n + " draw");
		// Grey marks the selected card, so it is stripped to give the plain name.
		return hand [pick].Replace ("(grey)", "");
	}

	/// <summary>
	/// Who wins a trick of two cards, the first leading: the highest trump (Spade in round 1), else the highest of the lead suit.
	/// </summary>
	static int Winner (string first, string second, char trump = 'S')
	{
		// Two cards of one suit are never equal, so the higher value wins. Otherwise the second
		// wins only as trump. Example: "5H" then "2S" gives 2.
		if (Suit (second) == Suit (first))
			return Value (second) > Value (first) ? 2 : 1;
		return Suit (second) == trump ? 2 : 1;
	}

	[Fact]
	public void ABidIsANumberAndOnceAllHaveBidTheLeaderStarts ()
	{
		var host = Dealt ();
		host.Run ("2 bid");
		// A bid with no number or a bid of "x" must not be accepted.
		Assert.DoesNotContain ("Waiting for other player bids...", host.Run ("2 bid x"));
		var screen = host.Run ("2 bid 4");
		Assert.Contains ("status: Waiting for other player bids... | trump: Spade | bid: 4 |", screen);
		host.Run ("1 bid 3");
		host.Wait (0.5);
		Assert.Contains ("status: Game Starts, Its your turn |", host.Show (1));
		// The star marks the leader: seat 1 on Ann's table, seat 9 on Bob's.
		Assert.Contains ("seats: Player1=Ann* Player2=Bob\n", host.Show (1));
		Assert.Contains ("status: Game Starts, Wait for your turn |", host.Show (2));
		Assert.Contains ("seats: Player1=Bob Player9=Ann*\n", host.Show (2));
	}

	[Fact]
	public void ADrawnCardShowsOnBothTablesAndOnlyTheLeadSuitMayFollow ()
	{
		var host = Bidding ();
		var ann = LobbyTests.Hand (host.Show (1));
		var bob = LobbyTests.Hand (host.Show (2));
		// The lead suit must be one Bob holds along with another suit, so that he can try an
		// off-suit card.
		char lead = ann.Select (Suit).First (s => bob.Any (c => Suit (c) == s) && bob.Any (c => Suit (c) != s));
		int k = Array.FindIndex (ann, c => Suit (c) == lead) + 1;
		Assert.Contains (ann [k - 1] + "(grey)", host.Run ("1 card " + k));
		Assert.Contains (ann [k - 1] + "(yellow)", host.Run ("1 draw"));
		host.Wait (0.3);
		Assert.Equal (ann [k - 1], Played (host.Show (1)));
		Assert.Equal (ann [k - 1], Played (host.Show (2)));
		Assert.StartsWith ("table | status: Its your turn |", host.Show (2));
		host.Run ("2 card " + (Array.FindIndex (bob, c => Suit (c) != lead) + 1));
		// Bob's off-suit draw is refused with the lead suit named; the switch maps its "SDCH"
		// index to that name.
		Assert.Contains ("status: Please select : " + "SDCH".IndexOf (lead) switch { 0 => "Spade", 1 => "Diamond", 2 => "Club", _ => "Heart" }, host.Run ("2 draw"));
		host.Wait (0.3);
		Assert.Equal (ann [k - 1], Played (host.Show (2)));
		Assert.Contains ("Wait for your turn", host.Show (1));
	}

	[Fact]
	public void ATrickGoesToTheHighestTrumpElseLeadSuitAndTheWinnerLeads ()
	{
		var host = Bidding ();
		var first = Play (host, 1);
		host.Wait (0.3);
		var second = Play (host, 2);
		host.Wait (0.3);
		// Round 1 uses the default Spade trump.
		int winner = Winner (first, second);
		var name = winner == 1 ? "Ann" : "Bob";
		Assert.Equal (name + " has won this Hand!", Status (host.Show (1)));
		Assert.Equal (name + " has won this Hand!", Status (host.Show (2)));
		Assert.EndsWith ("hands won: 1", host.Show (winner).Split ('\n') [0]);
		// Five seconds pass before the next trick, which the winner must lead.
		host.Wait (5);
		Assert.Equal (winner, Turn (host));
	}

	[Fact]
	public void WaitingTooLongBidsAndDrawsAtRandomFollowingSuit ()
	{
		var host = Dealt ();
		// With no bids made, a time-out should bid for both devices and start play within 40 to 61
		// s.
		Assert.InRange (Until (host, () => host.Show (1).Contains ("Game Starts")), 40, 61);
		Assert.Matches (@"\| bid: \d+ \|", host.Show (1));
		Assert.Matches (@"\| bid: \d+ \|", host.Show (2));
		Assert.Equal (1, Turn (host));
		// Ann's turn times out after about 60 s and a card is drawn for her.
		Assert.InRange (Until (host, () => Played (host.Show (2)) != ""), 59, 61);
		var lead = Played (host.Show (2));
		Assert.Single (LobbyTests.Hand (host.Show (1)), c => c == lead + "(yellow)");
		var bob = LobbyTests.Hand (host.Show (2));
		Assert.InRange (Until (host, () => host.Show (2).Contains ("(yellow)")), 59, 61);
		// bob was read before the draw, so the position of the yellow card maps back to its plain
		// name.
		var drawn = bob [Array.FindIndex (LobbyTests.Hand (host.Show (2)), c => c.EndsWith ("(yellow)"))];
		if (bob.Any (c => Suit (c) == Suit (lead)))
			Assert.Equal (Suit (lead), Suit (drawn));
		host.Wait (0.2);
		Assert.Contains ("has won this Hand!", host.Show (1));
	}

	[Fact]
	public void AfterThirteenTricksTheRoundIsScoredTheTrumpMovesAndTheMasterDealsAgain ()
	{
		var host = Bidding ();
		var round1 = LobbyTests.Hand (host.Show (1));
		for (int trick = 0; trick < 13; trick++) {
			int leader = Turn (host);
			Play (host, leader);
			host.Wait (0.3);
			// With two devices, 3 - leader is the other one.
			Play (host, 3 - leader);
			host.Wait (0.3);
		}
		host.Wait (5.1);
		for (int n = 1; n <= 2; n++) {
			var top = host.Show (n).Split ('\n') [0];
			var hands = top.Substring (top.LastIndexOf (": ") + 2);
			// A round counts as won exactly when hands won equals the bid (3 for Ann, 4 for Bob);
			// an empty count is read as 0. Example: Bob with 5 is expected to lose.
			bool won = (n == 1 ? "3" : "4") == (hands == "" ? "0" : hands);
			Assert.Contains (won ? "You won this round" : "You lose this round", top);
		}
		// Twelve seconds for the next deal, with the trump moved to Diamond.
		host.Wait (12);
		for (int n = 1; n <= 2; n++) {
			var screen = host.Show (n);
			Assert.Contains ("trump: Diamond", screen);
			// All 13 cards of the new deal are face up and unmarked.
			Assert.Equal (13, LobbyTests.Hand (screen).Where (c => !c.Contains ("(") && c != "back").Distinct ().Count ());
			Assert.Contains ("Waiting for other player bids...", host.Run (n + " bid 2"));
		}
		Assert.NotEqual (round1, LobbyTests.Hand (host.Show (1)));
	}

	[Fact]
	public void ANewDealsFirstTrickIsLedByPlayerOnesCard ()
	{
		var host = Bidding ();
		host.Use (1);
		var g = GameObject.Find ("MainGameLogic").GetComponent<MainGameLogic> ();
		g.firstTurnNumber = 1;
		g.ClearPlayerHands ();
		// Card indices give their suit as index / 13, as LeaverTests reads them. With player one's
		// card from group 3 leading, a group-2 card should lose and card 0, of group 0, should
		// win.
		g.currentDrawnCards = new [] { 3 * 13 + 3, 2 * 13 + 11 };
		g.CheckHighCard ();
		Assert.Equal ("Ann has won this Hand!", g.gameStatus.text);
		g.currentDrawnCards = new [] { 3 * 13 + 3, 0 };
		g.CheckHighCard ();
		Assert.Equal ("Bob has won this Hand!", g.gameStatus.text);
	}
}
