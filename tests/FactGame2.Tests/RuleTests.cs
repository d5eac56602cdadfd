/*
 * Checks the game's rules by running the game's own code against them. Fact filtering, searching,
 * sorting and wrapping go through the shared FactLoader. Menus and the search keyboard are driven
 * by simulated pad input through a Play helper. Controller edges are read from the pad history,
 * and the valve cycle, random ranges, the History buffer, constants and favourites saved to disk
 * are checked too. Tests that need a running game open a Play in a using block, so it is disposed
 * when the test ends. Tests that change static state put it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using GameStateManagement;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using NORTALOR;
using NORTALOR.CONTROLLERS;
using NORTALOR.MATH;
using NORTALOR.OUTPUT;
using NORTALOR.RENDERING_2D;
using Xunit;

namespace FactGame2.Tests
{
    /// <summary>
    /// The rules the game's jobs rest on, each checked through the game's own code.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// The shared instance from FactLoader.GET, so every test calls the same object; each test
        /// builds its own lists to pass in.
        /// </summary>
        private static readonly FactLoader Loader = FactLoader.GET;

        [Fact]
        public void FactsOf_KeepsTheCategoryInOrder_OrGivesOne999Placeholder()
        {
            using (new Play())
            {
                // Two Animals facts placed around a Food fact show that the filter keeps input
                // order and drops other categories.
                Fact a = new Fact(1, "a", FactCatergory.Animals), f = new Fact(2, "f", FactCatergory.Food), b = new Fact(3, "b", FactCatergory.Animals);
                Assert.Equal(new[] { a, b }, Loader.ReturnAllFactsOf(FactCatergory.Animals, new List<Fact> { a, f, b }));

                // Cars has no match, so the result is exactly one made-up fact rather than an
                // empty list; its rating, category and message are checked below.
                Fact none = Assert.Single(Loader.ReturnAllFactsOf(FactCatergory.Cars, new List<Fact> { a, f }));
                Assert.Equal(999, none.Rating);
                Assert.Equal(FactCatergory.Cars, none.FactType);
                Assert.StartsWith("There are no Cars facts in the trial version", none.FactInfo);
            }
        }

        [Fact]
        public void FactsContaining_IgnoresCase_AndFindsNothingAsAnEmptyList()
        {
            using (new Play())
            {
                // Both facts have rating 1 and differ only in text, so the match rests on "cAT"
                // being found case-insensitively inside "A Cat sleeps".
                Fact cat = new Fact(1, "A Cat sleeps", FactCatergory.Animals), dog = new Fact(1, "Dogs bark", FactCatergory.Animals);
                Assert.Equal(new[] { cat }, Loader.ReturnAllFactsContaining("cAT", new List<Fact> { dog, cat }));
                // A search with no match gives an empty list, unlike the category filter, which
                // gives a placeholder.
                Assert.Empty(Loader.ReturnAllFactsContaining("zebra", new List<Fact> { dog, cat }));
            }
        }

        [Fact]
        public void SortedByRating_PutsHighestFirst_KeepsTiesInOrder_InPlace()
        {
            using (new Play())
            {
                // tie1 and tie2 both rate 5 and are listed tie1 first, so only a stable sort keeps
                // that order.
                Fact low = new Fact(1, "low", FactCatergory.Food), tie1 = new Fact(5, "tie1", FactCatergory.Food);
                Fact tie2 = new Fact(5, "tie2", FactCatergory.Food), high = new Fact(9, "high", FactCatergory.Food);
                List<Fact> facts = new List<Fact> { low, tie1, high, tie2 };
                // Assert.Same shows the method sorts the given list in place and returns that same
                // list.
                Assert.Same(facts, Loader.ReturnAllFactsSortedByRating(facts));
                Assert.Equal(new[] { high, tie1, tie2, low }, facts);
            }
        }

        [Fact]
        public void WrapText_BreaksBeforeAWordReachingTheWidth_AndCountsLines()
        {
            using (new Play())
            {
                // 16 px a character: "aa " is 48 px, so two words fit in 100 px and a third does not.
                int lines;
                // Each word comes back followed by a space, and a newline goes before any word
                // that would not fit, so the text ends with a space.
                Assert.Equal("aa bb \ncc dd ", Loader.WrapText("aa bb cc dd", 100, out lines));
                Assert.Equal(2, lines);
                // "bb" would end exactly at 80 px, which already counts as not fitting.
                Assert.Equal("aa \nbb ", Loader.WrapText("aa bb", 80, out lines));
                Assert.Equal(2, lines);
                // At 81 px "bb" ends at 80, which is under the width, so both words stay on one
                // line.
                Assert.Equal("aa bb ", Loader.WrapText("aa bb", 81, out lines));
                Assert.Equal(1, lines);
                // The overload with no out parameter wraps the same way.
                Assert.Equal("aa bb \ncc dd ", Loader.WrapText("aa bb cc dd", 100));
            }
        }

        /// <summary>
        /// Row one drops "&amp;" and "!", leaving two spaces, and lowers "Dogs" after the first
        /// capital. Row two keeps the comma, hyphen and period but cuts the 18 typed characters to
        /// 16. Row three keeps nothing, so the field stays null.
        /// </summary>
        [Theory]
        [InlineData("Cats & Dogs!", "Cats  dogs")]
        [InlineData("The 1st, E-mail.X!", "The 1st, e-mail.")]
        [InlineData("!?&", null)]
        public void SearchText_KeepsLettersDigitsAndPunctuation_CapitalFirst_AtMost16(string in_Typed, string in_Kept)
        {
            using (Play play = new Play())
            {
                // Three downs then A open the search screen, as the type check confirms.
                play.Press("DPadDown", "DPadDown", "DPadDown", "A");
                SearchScreen search = Assert.IsType<SearchScreen>(play.Top);
                // A is pressed, then the test text is typed.
                play.Press("A", in_Typed);
                // The result field is non-public, so it is read by reflection.
                FieldInfo field = typeof(SearchScreen).GetField("KeyboardResultString", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal(in_Kept, field.GetValue(search));
            }
        }

        [Fact]
        public void MenuUpDown_WrapAndSkipBlankEntries()
        {
            using (Play play = new Play())
            {
                // Four downs then A open the options screen.
                play.Press("DPadDown", "DPadDown", "DPadDown", "DPadDown", "A");
                OptionsScreen options = Assert.IsType<OptionsScreen>(play.Top);
                // Up from entry 0 wraps to 7, and up again goes to 4, passing over 5 and 6. Down
                // from 4 goes back to 7, and down from 7 wraps to 0.
                play.Press("DPadUp");
                Assert.Equal(7, options.selectedEntry);
                play.Press("DPadUp");
                Assert.Equal(4, options.selectedEntry);
                play.Press("DPadDown");
                Assert.Equal(7, options.selectedEntry);
                play.Press("DPadDown");
                Assert.Equal(0, options.selectedEntry);
            }
        }

        [Fact]
        public void MenuLeftRight_PageByNineOnlyToAnExistingEntry()
        {
            using (Play play = new Play())
            {
                // Two downs then A open the category chooser.
                play.Press("DPadDown", "DPadDown", "A");
                CatergoryChooser chooser = Assert.IsType<CatergoryChooser>(play.Top);
                // Each press is made and the selected entry read straight after. Right moves 0 to
                // 9 to 18, and a third right stays at 18 because 27 is not an entry. Left goes to
                // 9, then 0, then stays at 0.
                int[] seen = new[] { "DPadRight", "DPadRight", "DPadRight", "DPadLeft", "DPadLeft", "DPadLeft" }
                    .Select(line => { play.Press(line); return chooser.selectedEntry; }).ToArray();
                Assert.Equal(new[] { 9, 18, 18, 9, 0, 0 }, seen);
            }
        }

        /// <summary>
        /// A face button and a d-pad button go through the same four frames.
        /// </summary>
        [Theory]
        [InlineData("A", Button.A)]
        [InlineData("DPadUp", Button.DUP)]
        public void Controller_PressHoldAndReleaseEachShowOnTheirOwnFrame(string in_Line, Button in_Button)
        {
            using (Play play = new Play())
            {
                g_Controller pad = g_Controller.GET;
                // Hold returns the pressed state it applied, kept so the same state can be pushed
                // again. On the first frame the button reads as down only.
                GamePadState pressed = play.Hold(in_Line);
                Assert.Equal((true, false, false), (pad.IsButtonDown(in_Button), pad.IsButtonHeld(in_Button), pad.IsButtonReleased(in_Button)));

                // Two pressed frames in a row read as held, not as down.
                pad.GamePadStates.push(pressed);
                Assert.Equal((false, true, false), (pad.IsButtonDown(in_Button), pad.IsButtonHeld(in_Button), pad.IsButtonReleased(in_Button)));

                // One more frame from Play reads as released, and the frame after reads as none of
                // the three, so each edge lasts exactly one frame.
                play.Frames(1);
                Assert.Equal((false, false, true), (pad.IsButtonDown(in_Button), pad.IsButtonHeld(in_Button), pad.IsButtonReleased(in_Button)));

                play.Frames(1);
                Assert.Equal((false, false, false), (pad.IsButtonDown(in_Button), pad.IsButtonHeld(in_Button), pad.IsButtonReleased(in_Button)));
            }
        }

        [Fact]
        public void Controller_ReverseYAveragesTheLastTwoFrames()
        {
            using (Play play = new Play())
            {
                // Pushing the held state again makes the last two frames both full up. Their
                // average of 1 is reversed to -1.
                g_Controller.GET.GamePadStates.push(play.Hold("LeftThumbstickUp"));
                Assert.Equal(-1f, g_Controller.GET.LeftThumbStickReverseY().Y);
            }
        }

        [Fact]
        public void Controller_DisconnectedPadGivesNoEdge()
        {
            using (Play play = new Play())
            {
                g_Controller.GET.GamePadStates.push(play.Hold("A"));
                // A state from player two is pushed after a frame with A pressed, and no release
                // edge shows for A.
                g_Controller.GET.GamePadStates.push(GamePad.GetState(PlayerIndex.Two));
                Assert.False(g_Controller.GET.IsButtonReleased(Button.A));
            }
        }

        [Fact]
        public void Valve_CyclesClosedOpeningOpenClosingClosed()
        {
            // Built at the origin with false, the valve starts in Closed, the first expected
            // state.
            ValveObj valve = new ValveObj(Vector2.Zero, false);
            List<ValveState> states = new List<ValveState> { valve.State };
            // Steps at 60 frames a second for at most 3000 frames, 50 seconds of game time, and
            // stops once five states are seen.
            TimeSpan frame = TimeSpan.FromTicks(TimeSpan.TicksPerSecond / 60), total = TimeSpan.Zero;
            for (int i = 0; i < 3000 && states.Count < 5; i++)
            {
                total += frame;
                valve.Update(new GameTime(TimeSpan.Zero, TimeSpan.Zero, total, frame));
                // Only changes are recorded, so each phase appears once, in the order it happened.
                if (valve.State != states.Last())
                    states.Add(valve.State);
            }
            Assert.Equal(new[] { ValveState.Closed, ValveState.Opening, ValveState.Open, ValveState.Closing, ValveState.Closed }, states);
            // Back in Closed, PercentClosed is near 1, within 5 percent either side.
            Assert.InRange(valve.PercentClosed, 0.95f, 1.05f);
        }

        [Fact]
        public void Random_IntsIncludeMax_FloatsAndVectorsStayBelowMax()
        {
            // Rand is shared static state; seed 7 makes the draws repeat on every run, and the
            // finally block restores the old source.
            Random saved = PeldezaMath.Rand;
            PeldezaMath.Rand = new Random(7);
            try
            {
                // Draws from RandomInt(2, 4) include 4, so the upper bound is inclusive. The
                // one-argument form gives 0 to 2.
                Assert.Equal(new[] { 2, 3, 4 }, Enumerable.Range(0, 300).Select(i => PeldezaMath.RandomInt(2, 4)).Distinct().OrderBy(v => v));
                Assert.Equal(new[] { 0, 1, 2 }, Enumerable.Range(0, 300).Select(i => PeldezaMath.RandomInt(2)).Distinct().OrderBy(v => v));

                float[] floats = Enumerable.Range(0, 300).Select(i => PeldezaMath.RandomFloat(2f, 3f)).ToArray();
                Assert.All(floats, f => Assert.True(f >= 2f && f < 3f, f.ToString()));
                // Floats stay in [2, 3), and the min and max checks show the draws reach close to
                // both ends.
                Assert.True(floats.Min() < 2.05f && floats.Max() > 2.95f);

                // RandomVector takes the max first; both X and Y fall in [5, 10).
                float[] axes = Enumerable.Range(0, 300).Select(i => PeldezaMath.RandomVector(10f, 5f)).SelectMany(v => new[] { v.X, v.Y }).ToArray();
                Assert.All(axes, f => Assert.True(f >= 5f && f < 10f, f.ToString()));
            }
            finally
            {
                PeldezaMath.Rand = saved;
            }
        }

        [Fact]
        public void History_PushDropsTheOldest_PopShiftsAndKeepsTheCount()
        {
            // With capacity 3, pushing 1 to 4 puts the newest first and drops 1.
            History<int> history = new History<int>(3);
            foreach (int value in new[] { 1, 2, 3, 4 })
                history.push(value);
            Assert.Equal(new[] { 4, 3, 2 }, history);

            // Pop returns the newest value and shifts the rest forward, filling the freed end with
            // 0, so the count stays 3.
            Assert.Equal(4, history.Pop());
            Assert.Equal(new[] { 3, 2, 0 }, history);

            // After one push and a pop the buffer still counts one item, now 0, so the count
            // follows pushes up to capacity, not the capacity itself.
            History<int> shortHistory = new History<int>(3);
            shortHistory.push(5);
            Assert.Equal(5, shortHistory.Pop());
            Assert.Equal(new[] { 0 }, shortHistory);
        }

        [Fact]
        public void TweenTowardsByte_StopsAtTheTargetWithoutWrapping()
        {
            // A step of 5 down from 3 would wrap a byte to 254; the result stops at 0. Likewise
            // 250 plus 10 would wrap to 4 but stops at 255.
            byte value = 3;
            PeldezaMath.TweenTowardsByte(ref value, 0, 5);
            Assert.Equal(0, value);
            value = 250;
            PeldezaMath.TweenTowardsByte(ref value, 255, 10);
            Assert.Equal(255, value);
        }

        [Fact]
        public void CenterRectangle_CentresOnThePointWhereverTheRectangleWas()
        {
            // A 100 by 50 rectangle centred on (400, 300) gives x = 400 - 50 = 350 and y = 300 -
            // 25 = 275; the starting 10, 20 plays no part.
            Assert.Equal((350, 275, 100, 50), ToTuple(new Rectangle(10, 20, 100, 50).CenterRectangle(400, 300)));
        }

        /// <summary>
        /// Packs all four fields into a tuple, so one assert can compare them.
        /// </summary>
        private static (int, int, int, int) ToTuple(Rectangle in_Rectangle)
        {
            return (in_Rectangle.X, in_Rectangle.Y, in_Rectangle.Width, in_Rectangle.Height);
        }

        [Fact]
        public void Constants_SaveAndLoadInTheGamesOwnFolder()
        {
            string folder = Environment.CurrentDirectory;
            // Switches to a fresh temp folder so the saved file is written there; the finally
            // block switches back.
            Environment.CurrentDirectory = Directory.CreateTempSubdirectory().FullName;
            try
            {
                g_Constants.GET.CameraFOV = 60;
                g_Constants.Save(g_Constants.StreamName);
                // Changing the value to 45 after saving 60 means only a real load can bring 60
                // back.
                g_Constants.GET.CameraFOV = 45;
                g_Constants.Load(g_Constants.StreamName);
                Assert.Equal(60, g_Constants.GET.CameraFOV);
            }
            finally
            {
                Environment.CurrentDirectory = folder;
            }
        }

        /// <summary>
        /// Counts LoadContent calls to show how often the manager loads a screen.
        /// </summary>
        private sealed class CountingScreen : GameScreen
        {
            public int Loads;

            public override void LoadContent() { Loads++; }
        }

        [Fact]
        public void ScreenManager_LoadsAScreenAddedBeforeStartUpOnce()
        {
            using (Play play = new Play())
            {
                g_ScreenManager manager = new g_ScreenManager(play.Game);
                CountingScreen screen = new CountingScreen();
                // The screen is added before Initialize and is loaded exactly once by the time
                // Initialize returns.
                manager.AddScreen(screen);
                manager.Initialize();
                Assert.Equal(1, screen.Loads);
            }
        }

        [Fact]
        public void FirstLetterCaps_UppersTheFirstAndLowersTheRest()
        {
            // Only the first letter is made upper case, and the rest are lowered.
            Assert.Equal("Hello", g_Camera2D.GetFirstLetterCaps("hELLO"));
        }

        [Fact]
        public void Favourites_SurviveTheFile_AddKeepsDuplicates_RemoveDropsTheFirstMatch()
        {
            using (Play play = new Play())
            {
                // A save device is chosen before saving; the file is expected under the Play save
                // folder.
                play.Game.sharedSaveDevice.PromptForDevice();
                // The sentence repeated four times is long enough to wrap, so the test covers a
                // wrapped fact surviving the file.
                Fact a = new Fact(7, string.Join(" ", Enumerable.Repeat("A long fact that will wrap over lines.", 4)), FactCatergory.Science);
                Fact b = new Fact(3, "Short.", FactCatergory.Food);
                Assert.True(a.WrappedLineCount > 1);

                play.Game.SaveNewFavorite(a);
                play.Game.SaveNewFavorite(b);
                // Fact a is saved twice, and loading gives both copies in save order.
                play.Game.SaveNewFavorite(a);
                Assert.True(File.Exists(Path.Combine(play.SaveFolder, "Test Game", "FactFavorites.xml")));
                Assert.Equal(new[] { a, b, a }, play.Game.LoadFavorites());

                // Removing a drops only its first copy, leaving b then a.
                play.Game.SaveRemoveFavorite(a);
                Assert.Equal(new[] { b, a }, play.Game.LoadFavorites());
            }
        }
    }
}
