using Xunit;

namespace Combattanks2.Tests
{
    public class SmokeTests
    {
        [Fact]
        public void Starts_on_the_title_screen()
        {
            GameRun run = new GameRun().Run("");
            Assert.Equal(@"[frame 1] <Textures\Background> | Press Start to begin... (Green)", run.Screen);
        }
    }
}
