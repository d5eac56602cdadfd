using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GameStateManagement;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using NORTALOR.OUTPUT;
using Xunit;

namespace FactGame2.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, played through the game.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// Reads the favourites the game saved under this test's own save folder. File.OpenRead
        /// throws if the file does not exist yet, so call this only after a favourite has been
        /// saved.
        /// </summary>
        private static List<Fact> ReadFavorites(Play in_Play)
        {
            using (Stream stream = File.OpenRead(Path.Combine(in_Play.SaveFolder, "Test Game", "FactFavorites.xml")))
                return (List<Fact>)new XmlSerializer(typeof(List<Fact>)).Deserialize(stream);
        }

        [Fact]
        public void Start_PlaysASongAndShowsTheMainMenu()
        {
            using (Play play = new Play())
            {
                MainMenuScreen menu = Assert.IsType<MainMenuScreen>(play.Top);
                Assert.Equal(new[] { "Browse All", "View Favorites", "View By Catergory", "Search Facts", "Options", "Buy", "Exit" },
                             menu.menuEntries.Select(entry => entry.text));
                Assert.Matches("Playing Music/[15]", play.Output.ToString());

                // The selection starts on entry 0, so one DPadUp wraps round to Exit at index 6.
                play.Press("DPadUp");
                Assert.Equal(6, menu.selectedEntry);
            }
        }

        [Fact]
        public void BrowseAll_ReadsEveryFactHighestRatingFirstAndPagesRound()
        {
            using (Play play = new Play())
            {
                // A opens Browse All; the empty line then runs frames with nothing pressed before
                // the reader is checked.
                play.Press("A", "");
                Assert.IsType<FactReader>(play.Top);
                List<Fact> facts = FactReader.CurrentGameFacts;
                Assert.Equal(FactLoader.GET.ReturnAllGameFacts().Count, facts.Count);
                // The ratings must come out non-increasing, so the highest-rated fact is read
                // first.
                Assert.Equal(facts.Select(fact => fact.Rating).OrderByDescending(rating => rating), facts.Select(fact => fact.Rating));
                // The page counter is expected to print as 1/N, followed by white's colour bytes.
                Assert.Contains("1/" + facts.Count + " 255,255,255", play.Output.ToString());
                Assert.Contains("Category : " + facts[0].FactType, play.Output.ToString());

                play.Press("DPadRight");
                Assert.Equal(1, FactReader.GET.CurrentFact);
                // Each thumbstick's left press steps back one fact: 1 goes to 0, then 0 wraps
                // round to the last fact, Count - 1.
                play.Press("LeftThumbstickLeft", "RightThumbstickLeft");
                Assert.Equal(facts.Count - 1, FactReader.GET.CurrentFact);

                play.Press("B");
                Assert.IsType<MainMenuScreen>(play.Top);
            }
        }

        [Fact]
        public void Favourites_AreAddedSavedViewedAndRemoved()
        {
            using (Play play = new Play())
            {
                // View Favorites is opened before any favourite exists, and the main menu stays on
                // top.
                play.Press("DPadDown", "A");
                Assert.IsType<MainMenuScreen>(play.Top);

                // This backs up to Browse All, opens the reader, moves to the second fact and
                // presses A, which the next check shows saves that fact as a favourite.
                play.Press("DPadUp", "A", "", "DPadRight", "A");
                Fact favourite = FactReader.CurrentGameFacts[1];
                Assert.Equal(new[] { favourite.FactInfo }, ReadFavorites(play).Select(fact => fact.FactInfo));

                play.Press("B", "DPadDown", "A", "");
                Assert.IsType<FactReader>(play.Top);
                Assert.Equal(new[] { favourite }, FactReader.CurrentGameFacts);

                // Pressing A on a fact in the favourites reader removes it, so the saved list
                // comes back empty.
                play.Press("A");
                Assert.Empty(ReadFavorites(play));
                play.Press("B", "A");
                Assert.IsType<MainMenuScreen>(play.Top);
            }
        }

        [Fact]
        public void ByCategory_ReadsThatCategoryOrItsPlaceholderWhereYAsksForTheMarketplace()
        {
            using (Play play = new Play())
            {
                // Two DPadDown presses from entry 0 reach View By Catergory at index 2.
                play.Press("DPadDown", "DPadDown", "A");
                CatergoryChooser chooser = Assert.IsType<CatergoryChooser>(play.Top);
                Assert.Equal(27, chooser.menuEntries.Count);
                // A second B arrives while the chooser is still leaving, and only one main menu
                // may come back.
                play.PressTwiceWhileLeaving("B");
                play.Press("A");

                play.Press("A", "");
                Assert.IsType<FactReader>(play.Top);
                Assert.NotEmpty(FactReader.CurrentGameFacts);
                Assert.All(FactReader.CurrentGameFacts, fact => Assert.Equal(FactCatergory.Animals, fact.FactType));

                // In the trial, the Cars category holds a single placeholder fact instead of real
                // ones.
                play.Press("B", "A", "DPadDown", "A", "");
                Fact placeholder = Assert.Single(FactReader.CurrentGameFacts);
                Assert.StartsWith("There are no Cars facts in the trial version", placeholder.FactInfo);

                play.Press("Y");
                Assert.Contains("Guide: sign in", play.Output.ToString());
            }
        }

        [Fact]
        public void Search_FiltersTheTermAndReadsTheFactsFoundOrShowsNoneFound()
        {
            using (Play play = new Play())
            {
                // Four DPadUp presses from entry 0 go 6, 5, 4, 3, which lands on Search Facts.
                play.Press("DPadUp", "DPadUp", "DPadUp", "DPadUp", "A");
                Assert.IsType<SearchScreen>(play.Top);
                play.PressTwiceWhileLeaving("Back");

                play.Press("A", "A");
                Assert.True(Guide.IsVisible);
                // The Guide keyboard is open, so this line is typed text rather than a button.
                play.Press("zz#qx!", "A");
                Assert.Contains("SearchNoneFound", play.Output.ToString());
                // The echoed term is filtered: '#' and '!' are dropped and the first letter is
                // raised, so zz#qx! becomes Zzqx.
                Assert.Contains("Zzqx 255,255,255", play.Output.ToString());

                play.Press("B", "A", "MOSQUITO", "A", "");
                Assert.IsType<FactReader>(play.Top);
                Assert.NotEmpty(FactReader.CurrentGameFacts);
                // The match ignores case, so MOSQUITO finds facts that contain "mosquito".
                Assert.All(FactReader.CurrentGameFacts, fact => Assert.Contains("mosquito", fact.FactInfo.ToLower()));
            }
        }

        [Fact]
        public void Options_ChangeAndAreKeptForTheNextRun()
        {
            string saveFolder;
            using (Play play = new Play())
            {
                // After the reader is opened and left, four DPadDown presses from Browse All reach
                // Options at index 4.
                play.Press("A", "B", "DPadDown", "DPadDown", "DPadDown", "DPadDown", "A");
                Assert.IsType<OptionsScreen>(play.Top);
                // Each entry gets one change before the selection moves down. Play sets the font
                // to 11, so one DPadRight gives Font 13.
                play.Press("DPadRight", "DPadDown", "DPadLeft", "DPadDown", "DPadRight", "DPadDown", "DPadRight", "DPadDown", "A");
                Assert.Equal(new[] { "Font 13", "Background 8", "Music Volume 55%", "Sound Effect Volume 100%", "Animate Text : Off" },
                             OptionsScreen.GET.menuEntries.Take(5).Select(entry => entry.text));

                play.Press("DPadDown", "A");
                Assert.IsType<MainMenuScreen>(play.Top);
                saveFolder = play.SaveFolder;
            }

            // The second run reuses the first run's save folder. Play resets the font to 11 again,
            // so Font 13 here can only come from the saved options.
            using (Play play = new Play(true, saveFolder))
            {
                play.Press("A", "B", "DPadDown", "DPadDown", "DPadDown", "DPadDown", "A");
                Assert.Equal(new[] { "Font 13", "Background 8", "Music Volume 55%", "Sound Effect Volume 100%", "Animate Text : Off" },
                             OptionsScreen.GET.menuEntries.Take(5).Select(entry => entry.text));

                play.PressTwiceWhileLeaving("B");
            }
        }

        [Fact]
        public void SendAFact_AsksTheGuideToComposeForALiveProfileElseToSignIn()
        {
            using (Play play = new Play())
            {
                // X on a fact with nobody signed in asks the Guide to sign in and composes no
                // message.
                play.Press("A", "", "X");
                Assert.Contains("Guide: sign in", play.Output.ToString());
                Assert.DoesNotContain("Guide: compose message", play.Output.ToString());

                Gamer.SignedInGamers.Add(new SignedInGamer(PlayerIndex.One, true, false, false));
                play.Press("X");
                Assert.Contains("Guide: compose message from player One: Did you know? " + FactReader.CurrentGameFacts[0].FactInfo +
                                " - SENT FROM THE AMAZING FACTS XBL INDIE GAME", play.Output.ToString());
            }
        }

        [Fact]
        public void Buy_ChecksTheProfileBeforeTheMarketplaceAndGivesWayInTheFullGame()
        {
            using (Play play = new Play())
            {
                // Two DPadUp presses from entry 0 go 6 then 5, which is Buy.
                play.Press("DPadUp", "DPadUp", "A");
                Assert.IsType<BuyScreen>(play.Top);
                play.Press("A");
                Assert.Contains("Guide: sign in", play.Output.ToString());

                // A gamer made with the second flag set is refused as a guest with a message box
                // rather than sent to the marketplace.
                Gamer.SignedInGamers.Add(new SignedInGamer(PlayerIndex.One, true, true, true));
                play.Press("A");
                Assert.IsType<MessageBoxScreen>(play.Top);
                Assert.Contains("Guests cannot buy games", play.Output.ToString());

                Gamer.SignedInGamers.Clear();
                Gamer.SignedInGamers.Add(new SignedInGamer(PlayerIndex.One, true, false, true));
                play.Press("A");
                Assert.Contains("Guide: marketplace for player One", play.Output.ToString());

                play.PressTwiceWhileLeaving("B");

                play.Press("A");
                Assert.IsType<BuyScreen>(play.Top);
                // Once trial mode is off, the Buy screen gives way to the main menu within one
                // frame.
                Guide.SimulateTrialMode = false;
                play.Frames(1);
                Assert.IsType<MainMenuScreen>(play.Top);
            }
        }

        [Fact]
        public void Exit_InTheTrialGoesThroughTheBuyScreen()
        {
            using (Play play = new Play())
            {
                bool exited = false;
                play.Game.Exiting += delegate { exited = true; };
                // In the trial, Exit first opens the Buy screen, and the game raises Exiting only
                // when B leaves that screen.
                play.Press("DPadUp", "A");
                Assert.IsType<BuyScreen>(play.Top);
                Assert.False(exited);

                play.Press("B");
                Assert.True(exited);
            }
        }

        [Fact]
        public void Exit_InTheFullGameAsksQuit()
        {
            using (Play play = new Play(false))
            {
                bool exited = false;
                play.Game.Exiting += delegate { exited = true; };
                play.Press("DPadUp", "A");
                Assert.IsType<MessageBoxScreen>(play.Top);
                Assert.Contains("Quit?", play.Output.ToString());

                // B on the Quit? box cancels it; A, A then reopens the box and confirms it.
                play.Press("B");
                Assert.IsType<MainMenuScreen>(play.Top);
                Assert.False(exited);

                play.Press("A", "A");
                Assert.True(exited);
            }
        }

        [Fact]
        public void Music_AnotherSongStartsNoSoonerThan30sAfterTheLast()
        {
            using (Play play = new Play())
            {
                // The constructor's 120 frames plus these 1700 make 1820 frames with only the
                // first song played. The next 200 frames must start exactly one more song, and it
                // must differ from the first.
                play.Frames(1700);
                Assert.Single(play.Output.ToString().Split('\n'), line => line.StartsWith("Playing"));

                play.Frames(200);
                string[] songs = play.Output.ToString().Split('\n').Where(line => line.StartsWith("Playing")).ToArray();
                Assert.Equal(2, songs.Length);
                Assert.NotEqual(songs[0], songs[1]);
            }
        }
    }
}
