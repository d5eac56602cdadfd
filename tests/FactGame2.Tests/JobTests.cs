using System.Linq;
using GameStateManagement;
using Xunit;

namespace FactGame2.Tests
{
    /// <summary>
    /// One test a job of ../shared/JOBS.md, played through the game.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Start_PlaysASongAndShowsTheMainMenu()
        {
            using (Play play = new Play())
            {
                MainMenuScreen menu = Assert.IsType<MainMenuScreen>(play.Top);
                Assert.Equal(new[] { "Browse All", "View Favorites", "View By Catergory", "Search Facts", "Options", "Buy", "Exit" },
                             menu.menuEntries.Select(entry => entry.text));
                Assert.Matches("Playing Music/[15]", play.Output.ToString());

                play.Press("DPadUp");
                Assert.Equal(6, menu.selectedEntry);
            }
        }
    }
}
