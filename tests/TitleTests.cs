using System.Collections;
using Xunit;

namespace Scared_IRL.Tests
{
    public class TitleTests
    {
        [Fact]
        public void Title_waits_for_A_then_scene_0_loads()
        {
            Play.Run(play => Script(play));
        }

        static IEnumerable Script(Play play)
        {
            var game = play.game;
            var watch = System.Diagnostics.Stopwatch.StartNew();
            yield return play.Ticks(1000);
            System.Console.WriteLine("1000 ticks: " + watch.ElapsedMilliseconds);
            Assert.False(play.Private<bool>("player_found"));
            yield return play.Press();
            watch.Restart();
            yield return play.Until(() => !game.loading);
            System.Console.WriteLine("load: " + watch.ElapsedMilliseconds);
            Assert.Equal(141, game.all_level_textures.Count);
        }
    }
}
