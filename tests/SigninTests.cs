using Seed;
using Xunit;

namespace Tests
{
    public class SigninTests
    {
        [Fact]
        public void Signs_in_picks_the_server_and_role_and_enters_the_main_city()
        {
            using (GameRun run = new GameRun())
            {
                run.EnterMainCity();
                Assert.Equal("Aki", App.game.localUserData.Nickname);
                Assert.True(App.game.gameStartFlow.hasLogin);
            }
        }
    }
}
