/*
 * Checks the poker form by clicking its Dealer and Stop buttons and comparing its labels with
 * ranks computed here from the dealt cards. Tests that deal run this test assembly again under
 * mono as a child process. The Fact passes a method name, Main finds that private static method by
 * reflection and runs it, and a failure comes back as exit code 1 with the exception as output.
 * The form's private hand and deck arrays are read through Field, and the deck can be altered
 * before a click to force the result.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using Xunit;

namespace FinalProject.Tests
{
    public class PokerTests
    {
        /// <summary>
        /// Indexed by the rank from Rank, 0 to 6; each hand label is "Dealer " or "Player "
        /// followed by the entry.
        /// </summary>
        static readonly string[] Names = { "is Bust", "has One Pair", "has Two Pair", "has Three-of-a-kind", "has a Full House", "has Four-of-a-kind", "has a Flush" };

        /// <summary>
        /// Reads a private instance field by reflection; with a wrong name GetField returns null,
        /// so the call throws instead of returning a value.
        /// </summary>
        static object Field(frmPoker form, string name)
        {
            return typeof(frmPoker).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        /// <summary>The rank of five cards by the form's rules, counted here from the faces and suits.</summary>
        static int Rank(frmPoker.Card[] cards)
        {
            // A single suit is checked first, so a flush outranks four of a kind whatever the
            // faces.
            if (cards.All(c => c.suit == cards[0].suit))
                return 6;
            // Group sizes, largest first: K K 7 7 2 gives [2, 2, 1], so rank 2, and K K K 7 7
            // gives [3, 2], so rank 4.
            int[] counts = cards.GroupBy(c => c.face).Select(g => g.Count()).OrderByDescending(n => n).ToArray();
            if (counts[0] == 4) return 5;
            // With three or two of a kind, at least two cards of other faces remain, so counts[1]
            // always exists here.
            if (counts[0] == 3) return counts[1] == 2 ? 4 : 3;
            if (counts[0] == 2) return counts[1] == 2 ? 2 : 1;
            return 0;
        }

        static string Outcome(int mine, int theirs)
        {
            return mine == theirs ? "Ties" : mine > theirs ? "Wins" : "Loses";
        }

        /// <summary>
        /// The deal reads images/ beside the running program, and under the test host that is the
        /// host's own folder; so each test runs its body in a child process of this assembly,
        /// started from this folder, where the card images are.
        /// </summary>
        static void InProgramFolder(string body)
        {
            // The assembly's CodeBase URI becomes a local path, quoted so spaces survive, and the
            // method name follows it as args[0] of Main.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + new Uri(typeof(PokerTests).Assembly.CodeBase).LocalPath + "\" " + body)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            using (Process child = Process.Start(start))
            {
                // All output is read before waiting, so a child that fills the pipe cannot leave
                // both processes blocked.
                string output = child.StandardOutput.ReadToEnd();
                child.WaitForExit();
                // A failing child prints the inner exception, which becomes the assertion message.
                Assert.True(child.ExitCode == 0, output);
            }
        }

        public static int Main(string[] args)
        {
            try
            {
                // An assertion thrown inside the invoked method arrives wrapped in
                // TargetInvocationException.
                typeof(PokerTests).GetMethod(args[0], BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                return 0;
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException);
                return 1;
            }
        }

        [Fact]
        public void DealerClickDealsTenCardsAndNamesAndScoresBothHands()
        {
            InProgramFolder(nameof(DealAndScore));
        }

        static void DealAndScore()
        {
            using (frmPoker form = new frmPoker())
            {
                form.Show();
                int dealerTotal = 0, playerTotal = 0;
                for (int deal = 0; deal < 3; deal++)
                {
                    form.btnDealer.PerformClick();
                    frmPoker.Card[] hand = (frmPoker.Card[])Field(form, "hand");
                    // Face and suit are joined into one string; ten distinct strings mean no card
                    // was dealt twice.
                    Assert.Equal(10, hand.Select(c => c.face + c.suit).Distinct().Count());
                    Assert.NotNull(form.pbxPlayerCard5.Image);
                    // The first five cards are the dealer's and the last five the player's.
                    int dealer = Rank(hand.Take(5).ToArray()), player = Rank(hand.Skip(5).ToArray());
                    dealerTotal += dealer;
                    playerTotal += player;
                    Assert.Equal("Dealer " + Names[dealer], form.lblDealerPokerValue.Text);
                    Assert.Equal("Player " + Names[player], form.lblPlayerPokerValue.Text);
                    // Each side adds its own rank every deal, win or lose: a dealer with One Pair
                    // and then Bust shows Score = 1.
                    Assert.Equal("Dealer " + Outcome(dealer, player) + " : Score = " + dealerTotal, form.lblDealerScore.Text);
                    Assert.Equal("Player " + Outcome(player, dealer) + " : Score = " + playerTotal, form.lblPlayerScore.Text);
                }
            }
        }

        [Fact]
        public void FlushOutranksAllAndEachSideAddsItsOwnRank()
        {
            InProgramFolder(nameof(FlushesTie));
        }

        static void FlushesTie()
        {
            using (frmPoker form = new frmPoker())
            {
                form.Show();
                frmPoker.Card[] deck = (frmPoker.Card[])Field(form, "deck");
                // Every card becomes a Heart, so any five dealt form a flush.
                for (int i = 0; i < 52; i++)
                    deck[i].suit = "Hearts";
                form.btnDealer.PerformClick();
                form.btnDealer.PerformClick();
                Assert.Equal("Dealer has a Flush", form.lblDealerPokerValue.Text);
                // Two deals at rank 6 each give 12 on both sides, and equal ranks tie.
                Assert.Equal("Dealer Ties : Score = 12", form.lblDealerScore.Text);
                Assert.Equal("Player Ties : Score = 12", form.lblPlayerScore.Text);
            }
        }

        [Fact]
        public void LeavingLasVegasClosesTheForm()
        {
            // No deal happens, so this test runs in the test process itself.
            frmPoker form = new frmPoker();
            form.Show();
            form.btnStop.PerformClick();
            Assert.True(form.IsDisposed);
        }
    }
}
