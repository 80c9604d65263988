/*
 * Rule tests for the game, each written as a coroutine that Play.Run drives. A test yields nested
 * routines to wait on them, and yields null to let one game tick pass. Each test first loads a
 * level through the shared setup, then writes game fields directly to stage a case, steps the
 * game, and asserts on the fields, frames or sounds that result. The creature and hallway tests
 * use the camera mini-game, where both creature timers are held very high, so a creature moves
 * only when a test sets its timer to 1.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xunit;

namespace Scared_IRL.Tests
{
    /// <summary>
    /// The rules the jobs rest on, related cases together.
    /// </summary>
    public class RuleTests
    {
        /// <summary>
        /// Loads the camera mini-game with both creatures placed and held where they stand.
        /// </summary>
        static IEnumerable MiniGame(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(3);
            // At a million ticks no scheduled move falls due during a test, so every creature move
            // a test sees is one it set up itself.
            game.max_e_timer = game.bear_timer = game.spider_timer = 1000000;
            yield return play.Until(() => game.bear > 0 && game.spider > 0);
        }

        [Fact]
        public void A_flick_moves_one_room_on_the_map_and_none_past_its_edges()
        {
            Play.Run(play => Rooms(play));
        }

        static IEnumerable Rooms(Play play)
        {
            var game = play.game;
            yield return MiniGame(play);
            // From rooms 1 to 6: left, right, down and up on the map 1 2 / 3 4 5 / 6 under 4.
            var moves = new[]
            {
                (-1f, 0f, new[] { 1, 1, 3, 3, 4, 6 }),
                (1f, 0f, new[] { 2, 2, 4, 5, 5, 6 }),
                (0f, -1f, new[] { 3, 5, 3, 6, 5, 6 }),
                (0f, 1f, new[] { 1, 2, 1, 4, 2, 4 }),
            };
            foreach (var (x, y, to) in moves)
            {
                for (int room = 1; room <= 6; room++)
                {
                    // Each flick starts at static_time 0, so the second assertion sees only the
                    // static this flick caused.
                    yield return play.Until(() => game.static_time == 0);
                    game.room = room;
                    Play.one.SetStick(x, y);
                    yield return play.Ticks(2);
                    // Room, x and y go into the tuple so a failure names its case, for example
                    // room 4 flicked down expecting 6.
                    Assert.Equal((room, x, y, to[room - 1]), (room, x, y, game.room));
                    // Static appears only when the room changed; a flick blocked at an edge, such
                    // as left from room 1, leaves it at 0.
                    Assert.Equal(room != to[room - 1], game.static_time > 0);
                    // The stick returns to centre for two ticks so the next case is a fresh flick.
                    Play.one.SetStick(0f, 0f);
                    yield return play.Ticks(2);
                }
            }
        }

        [Fact]
        public void Creatures_follow_the_room_links_and_never_share_a_room()
        {
            Play.Run(play => Creatures(play));
        }

        static IEnumerable Creatures(Play play)
        {
            var game = play.game;
            yield return MiniGame(play);
            // The neighbour arrays are in ascending order because the assertion compares them with
            // the sorted set of rooms reached.
            var links = new Dictionary<int, int[]> { [1] = new[] { 0, 3 }, [2] = new[] { 0, 5 }, [3] = new[] { 1, 4 }, [4] = new[] { 0, 3, 5, 6 }, [5] = new[] { 2, 4 }, [6] = new[] { 4 } };
            foreach (var (room, to) in links)
            {
                var reached = new HashSet<int>();
                // Sixty one-tick moves give every link a chance to show, since the reached set
                // must equal the link list exactly.
                for (int trial = 0; trial < 60; trial++)
                {
                    // The spider waits in a room the bear can't reach from here.
                    game.spider = room == 4 || room == 6 ? 1 : 6;
                    game.bear = room;
                    game.bear_timer = 1;
                    yield return null;
                    reached.Add(game.bear);
                }
                Assert.Equal(to, reached.OrderBy(r => r));
            }
            // A move into the other creature's room is dropped, for either creature.
            game.bear = 6;
            game.spider = 4;
            // Room 6 links only to 4, so the bear's one possible move is blocked and it must stay
            // in 6.
            game.bear_timer = 1;
            yield return null;
            Assert.Equal(6, game.bear);
            game.spider_timer = 1;
            game.spider = 6;
            game.bear = 4;
            yield return null;
            Assert.Equal(6, game.spider);
            // A creature that respawns never lands in the other's room.
            for (int trial = 0; trial < 60; trial++)
            {
                // Both values are set again on every trial, so each tick tests a fresh respawn
                // next to a spider in room 3.
                game.bear = -1;
                game.spider = 3;
                yield return null;
                Assert.InRange(game.bear, 1, 6);
                Assert.NotEqual(3, game.bear);
            }
        }

        [Fact]
        public void The_hallway_score_rises_facing_it_falls_at_the_computer_and_forces_a_turn_back()
        {
            Play.Run(play => Hallway(play));
        }

        static IEnumerable Hallway(Play play)
        {
            var game = play.game;
            yield return MiniGame(play);
            yield return play.Press();
            yield return play.Until(() => game.hallway == 78);
            int score = game.yellow_bear;
            yield return play.Ticks(10);
            // Facing the hallway the score rises by 2 a tick, so ten ticks add 20.
            Assert.Equal(score + 20, game.yellow_bear);
            yield return play.Press();
            yield return play.Until(() => game.on_computer);
            game.yellow_bear = 5;
            yield return null;
            // At the computer it falls by 1 a tick; from 5, ten more ticks stop at 0 rather than
            // going negative.
            Assert.Equal(4, game.yellow_bear);
            yield return play.Ticks(10);
            Assert.Equal(0, game.yellow_bear);
            // At the limit the hello plays once, A no longer turns back, and the view is forced
            // round; back at the computer A stays off until the score falls below the limit.
            yield return play.Press();
            yield return play.Until(() => game.hallway == 78);
            // Two below the limit, one tick of facing brings the score exactly to max_yellow_bear.
            game.yellow_bear = game.max_yellow_bear - 2;
            yield return null;
            Assert.True(play.Heard(5));
            yield return null;
            // Sound 5 is heard on the tick the limit is reached and not on the next.
            Assert.False(play.Heard(5));
            yield return play.Press();
            Assert.Equal(78, game.hallway);
            yield return play.Until(() => game.hallway == 80, 300);
            // Integer arithmetic, so a limit of 100 would give 150 here.
            Assert.Equal(game.max_yellow_bear * 3 / 2, game.yellow_bear);
            yield return play.Until(() => game.on_computer, 300);
            yield return play.Press();
            Assert.True(game.on_computer);
            // One tick at the computer lowers this to one below the limit, which lets the next
            // press leave.
            game.yellow_bear = game.max_yellow_bear;
            yield return null;
            yield return play.Press();
            Assert.False(game.on_computer);
        }

        [Fact]
        public void Surviving_on_a_tick_of_the_turn_back_opens_scene_4_on_its_first_frame()
        {
            Play.Run(play => Survival(play));
        }

        static IEnumerable Survival(Play play)
        {
            var game = play.game;
            yield return MiniGame(play);
            yield return play.Press();
            yield return play.Until(() => game.hallway == 78);
            yield return play.Press();
            // The next tick steps the turn back to hallway 88, where looking_at goes down.
            yield return play.Until(() => game.hallway == 87);
            // With game_timer at 1, the tick that moves the view to 88 is also the one where the
            // player survives.
            game.game_timer = 1;
            yield return null;
            Assert.True(game.loading);
            Assert.Equal(0, game.looking_at);
            yield return play.In("scene4_computer");
        }

        [Fact]
        public void The_kitchen_swaps_frames_3_to_5_with_their_B_frames_each_half_cycle()
        {
            Play.Run(play => Kitchen(play));
        }

        static IEnumerable Kitchen(Play play)
        {
            yield return play.Start();
            yield return play.Load(1);
            yield return play.Shot("scene2_kitchen_pan", "scene2_kitchen_pan");
            foreach (int index in new[] { 1, 2, 3, 4, 5 })
            {
                yield return play.Look(index);
                // Frames drawn before this look are cleared, so only the 30 ticks below count.
                play.frames.Clear();
                int slams = 0;
                for (int tick = 0; tick < 30; tick++)
                {
                    slams += play.Heard(3) ? 1 : 0;
                    yield return null;
                }
                // For index 3 the frames are 140 and 153; for index 1 only 138 is expected.
                var swapped = index >= 2 && index <= 4 ? new[] { 137 + index, 150 + index } : new[] { 137 + index };
                Assert.Equal(swapped, play.frames.Distinct().OrderBy(frame => frame));
                // The slam, sound 3, must be heard exactly once in each 30-tick window.
                Assert.Equal(1, slams);
            }
        }
    }
}
