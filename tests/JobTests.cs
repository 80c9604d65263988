/*
 * Drives the game through each of its jobs with simulated controllers, one xUnit fact per job.
 * Each fact passes an iterator to Play.Run, and every yield return hands control back to it. A
 * null lets one frame pass, while helpers such as Ticks, Until, Look, Walk and Presses are yielded
 * as whole steps before the iterator resumes. The iterators read and set the game's public fields
 * and reach its private ones by name through Play.Private, so each assert checks state at a known
 * point in play. Play.one and Play.two are static pads, so a stick or A setting stays in force
 * until a later step changes it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace Scared_IRL.Tests
{
    /// <summary>
    /// One test a job, each played from its start with the controller.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void Title_shows_until_a_pad_presses_A()
        {
            Play.Run(play => Title(play));
        }

        /// <summary>
        /// After 60 idle ticks the font and button textures are loaded but no level textures are,
        /// so scene loading waits until a pad claims the player with one press.
        /// </summary>
        static IEnumerable Title(Play play)
        {
            var game = play.game;
            yield return play.Ticks(60);
            Assert.NotNull(play.Private<SpriteFont>("font"));
            Assert.NotNull(play.Private<Texture2D>("buttons"));
            Assert.NotNull(play.Private<Texture2D>("arrows"));
            Assert.False(play.Private<bool>("player_found"));
            Assert.Empty(game.all_level_textures);
            yield return play.Press();
            Assert.True(play.Private<bool>("player_found"));
        }

        [Fact]
        public void The_first_pad_to_press_A_is_the_player_and_the_lower_index_wins_a_tie()
        {
            Play.Run(play => Claim(play, false));
            Play.Run(play => Claim(play, true));
        }

        /// <summary>
        /// With both false only the second pad presses A and must become the player. With both true
        /// the two pads press in the same frame and the tie must go to PlayerIndex.One.
        /// </summary>
        static IEnumerable Claim(Play play, bool both)
        {
            // SDL hands the two pads to PlayerIndex One and Two in either order.
            Play.one.SetStick(1f, 0f);
            yield return play.Ticks(5);
            // A stick pushed on Play.one shows up on whichever PlayerIndex SDL gave it. If
            // PlayerIndex.One sees it, Play.one is One; otherwise Play.one is Two.
            bool one_first = GamePad.GetState(PlayerIndex.One).ThumbSticks.Left.X > 0f;
            // The stick is centred again so that it does not count as looking around once a scene
            // loads.
            Play.one.SetStick(0f, 0f);
            // Either way first ends up on PlayerIndex.One and second on PlayerIndex.Two. If
            // one_first is false, second is Play.one, which SDL put on Two.
            var (first, second) = one_first ? (Play.one, Play.two) : (Play.two, Play.one);
            second.SetA(true);
            if (both)
            {
                first.SetA(true);
            }
            yield return play.Until(() => play.Private<bool>("player_found"), 5);
            // Because second always sits on Two, a lone press from it must claim Two, and a tie
            // must claim One.
            Assert.Equal(both ? PlayerIndex.One : PlayerIndex.Two, play.Private<PlayerIndex>("thePlayer"));
            yield return play.Until(() => !play.game.loading);
            // A claim goes straight on to load scene 0, whose first camera is scene0_A.
            Assert.Equal("scene0_A", play.game.my_camera);
        }

        [Fact]
        public void Loading_draws_first_then_rebuilds_the_scene()
        {
            Play.Run(play => Loading(play));
        }

        static IEnumerable Loading(Play play)
        {
            var game = play.game;
            yield return play.Start();
            // Each tuple holds a scene index, the expected sounds.Count, the expected
            // all_level_textures.Count and the camera that scene opens on. Scenes 2 and 3 both
            // open on scene3_wake_up.
            var scenes = new[] { (0, 6, 141, "scene0_A"), (1, 4, 264, "scene2_get_up"), (2, 2, 93, "scene3_wake_up"), (3, 6, 59, "scene3_wake_up"), (4, 4, 203, "scene4_computer"), (5, 3, 127, "scene5_into_attic") };
            foreach (var (scene, sounds, textures, camera) in scenes)
            {
                int before = game.all_level_textures.Count;
                game.current_scene = scene;
                // Setting current_scene and loading by hand starts a load just as play would,
                // without walking through the scene before it.
                game.loading = true;
                // Nothing loads until a frame has shown "Loading...".
                game.SuppressDraw();
                // With Draw suppressed, the next frame cannot have shown the loading screen, so
                // the load must still be pending. For scene 1 entered after scene 0, the count
                // stays at 141.
                yield return null;
                Assert.True(game.loading);
                Assert.Equal(before, game.all_level_textures.Count);
                yield return play.Until(() => !game.loading, 2);
                Assert.Equal(sounds, game.sounds.Count);
                // The counts are totals for each scene, not sums. Scene 1 ends with 264, not 141 +
                // 264, so the texture list is rebuilt rather than appended to.
                Assert.Equal(textures, game.all_level_textures.Count);
                Assert.Equal(camera, game.my_camera);
                yield return null;
                // One frame after loading ends, the camera change raised by the load has been
                // consumed.
                Assert.False(game.change_camera);
            }
        }

        [Fact]
        public void The_stick_looks_around_stops_at_the_ends_and_wraps_in_a_circle()
        {
            Play.Run(play => Looking(play));
        }

        static IEnumerable Looking(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.In("scene0_A");
            // scene0_A opens at index 12, the middle of its pan.
            Assert.Equal(12, game.camera_index);
            Play.one.SetStick(1f, 0f);
            yield return play.Ticks(6);
            // Six frames of a held stick are not enough to step. The step to 13 lands on the
            // seventh frame.
            Assert.Equal(12, game.camera_index);
            yield return null;
            Assert.Equal(13, game.camera_index);
            yield return play.Look(0);
            Play.one.SetStick(-1f, 0f);
            yield return play.Ticks(30);
            // Holding left for 30 ticks at index 0 leaves the pan at 0, so this pan does not wrap
            // at its start.
            Assert.Equal(0, game.camera_index);
            yield return play.Look(32);
            Play.one.SetStick(1f, 0f);
            yield return play.Ticks(30);
            Assert.Equal(32, game.camera_index);
            // 32 is the last index of scene0_A and shows frame 138. Holding right stays there.
            Assert.Equal(138, game.looking_at);
            Play.one.SetStick(0f, 0f);
            yield return play.Load(2);
            yield return play.In("scene3_office_pan");
            Assert.Equal(0, game.camera_index);
            // scene3_office_pan wraps: from 0, going left reaches 36, and going right from 36
            // comes back to 0, which shows frame 9.
            yield return play.Look(36, -1f);
            yield return play.Look(0, 1f);
            Assert.Equal(9, game.looking_at);
        }

        [Fact]
        public void Walking_scrubs_frames_backs_out_and_enters_the_final_target()
        {
            Play.Run(play => Walking(play));
        }

        static IEnumerable Walking(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(1);
            yield return play.In("scene2_family_pan");
            // Scene 1 opens on scene2_family_pan at index 23.
            Assert.Equal(23, game.camera_index);
            yield return play.Look(24);
            // Holding the stick up at index 24 walks into scene2_family_to_hall and scrubs its
            // frames forward until index 3.
            yield return play.Hold(0f, 1f, () => game.my_camera == "scene2_family_to_hall" && game.camera_index == 3);
            yield return play.Hold(0f, -1f, () => game.camera_index == 1);
            // Holding down scrubs the walk back past index 1 and out into the pan, once
            // change_camera has settled. The pan resumes at 25, not at the 24 the walk began from.
            yield return play.Hold(0f, -1f, () => game.my_camera == "scene2_family_pan" && !game.change_camera);
            Assert.Equal(25, game.camera_index);
            yield return play.Walk("scene2_hall_pan");
            Assert.Equal(15, game.camera_index);
            // Entering the hall pan sets index 15 and records the pan that was left in old_camera.
            Assert.Equal("scene2_family_pan", game.old_camera);
        }

        [Fact]
        public void An_A_option_fires_in_its_range_on_a_fresh_press_and_a_scripted_shot_plays_on()
        {
            Play.Run(play => Options(play));
        }

        static IEnumerable Options(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.In("scene0_A");
            // A press at index 12 is outside every option's range on scene0_A, so the camera stays
            // put.
            yield return play.Press();
            Assert.Equal("scene0_A", game.my_camera);
            Play.one.SetA(true);
            yield return play.Look(0);
            yield return play.Ticks(5);
            // A held down before reaching index 0 does not fire the option there, even after five
            // more ticks. Only a press that starts while in range counts.
            Assert.Equal("scene0_A", game.my_camera);
            Play.one.SetA(false);
            yield return play.Ticks(2);
            // Two released ticks make the next press a fresh one, and the option at 0 fires.
            yield return play.Press();
            Assert.Equal("scene0_A_to_paper", game.my_camera);
            play.frames.Clear();
            yield return play.In("scene0_wait_paper");
            // Without further input the transition plays frames 109 to 118 and then
            // scene0_wait_paper plays 37 to 58.
            Assert.Equal(Enumerable.Range(109, 10).Concat(Enumerable.Range(37, 22)), play.frames);
        }

        [Fact]
        public void Scene_0_paper_remote_and_tv_lead_to_the_teddy_scare_and_scene_1()
        {
            Play.Run(play => Scene0(play));
        }

        static IEnumerable Scene0(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.In("scene0_A");
            yield return play.Look(0);
            // From index 0, presses run through the paper shot and back to scene0_A, which sets
            // read_paper.
            yield return play.Presses("scene0_wait_paper", "scene0_A");
            Assert.True(game.read_paper);
            yield return play.Look(31);
            yield return play.Presses("scene0_B");
            yield return play.Look(12);
            yield return play.Presses("tv_wait");
            // A press during tv_wait starts scene0_B_watch_tv.
            yield return play.Press();
            // The chh marks each cut of the TV: the first frames of its runs of 139, 59 and 140.
            var cuts = new List<int>();
            while (game.my_camera == "scene0_B_watch_tv")
            {
                if (play.Heard(2))
                {
                    cuts.Add(game.camera_index);
                }
                yield return null;
            }
            // The cuts are heard at camera indexes 7, 17 and 22.
            Assert.Equal(new[] { 7, 17, 22 }, cuts);
            yield return play.In("scene0_C");
            // Arriving in scene0_C plays sound 3.
            Assert.True(play.Heard(3));
            yield return play.Look(22);
            yield return play.In("scene0_D");
            Play.one.SetStick(-1f, 0f);
            yield return play.Until(() => game.camera_index == 13);
            // In scene0_D, panning left to index 13 plays sound 4. The stick stays left while Look
            // finds 12.
            Assert.True(play.Heard(4));
            yield return play.Look(12);
            yield return play.In("scene0_E");
            yield return play.Look(23);
            yield return play.In("scene0_scare");
            yield return play.Until(() => game.loading);
            // The scare hands over to loading with current_scene advanced to 1.
            Assert.Equal(1, game.current_scene);
        }

        [Fact]
        public void Scene_1_computer_kitchen_box_and_head_lead_to_the_head_scare_and_scene_2()
        {
            Play.Run(play => Scene1(play));
        }

        static IEnumerable Scene1(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(1);
            yield return play.In("scene2_family_pan");
            yield return play.Look(5);
            yield return play.Walk("scene2_dining_pan");
            Assert.Equal(18, game.camera_index);
            yield return play.Look(10);
            yield return play.Presses("scene2_wait_computer", "scene2_dining_pan");
            // The computer shot plays sound 0, and the pan comes back at index 8 rather than the
            // 10 it was entered from.
            Assert.True(play.Heard(0));
            Assert.Equal(8, game.camera_index);
            yield return play.Look(21);
            yield return play.Walk("scene2_kitchen_pan");
            Assert.Equal(10, game.camera_index);
            // The kitchen: kitchen_pan4 and its B frame take turns, and the door slams.
            yield return play.Look(3);
            play.frames.Clear();
            bool slam = false;
            for (int tick = 0; tick < 30; tick++)
            {
                slam |= play.Heard(3);
                yield return null;
            }
            Assert.True(slam);
            // Over 30 frames at index 3 only frames 140 and 153 appear, and sound 3 is heard at
            // least once.
            Assert.Equal(new[] { 140, 153 }, play.frames.Distinct().OrderBy(frame => frame));
            yield return play.Look(13);
            yield return play.Walk("scene2_lookat_box");
            // At the box, presses carry through holding and seeing the head and out to
            // scene2_hallB_pan.
            yield return play.Presses("scene2_hold_head", "scene2_see_head", "scene2_hallB_pan");
            yield return play.Walk("scene2_familyB_pan");
            yield return play.Look(9);
            yield return play.Presses("head_scare");
            yield return play.Until(() => game.loading);
            // The head scare loads the next scene, with current_scene 2.
            Assert.Equal(2, game.current_scene);
        }

        [Fact]
        public void Scene_2_office_scare_reloads_and_the_laptop_leads_to_scene_3()
        {
            Play.Run(play => Scene2(play));
        }

        static IEnumerable Scene2(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(2);
            yield return play.In("scene3_office_pan");
            yield return play.Look(7);
            // Walking from index 7 goes into scene3_scare, which reloads the same scene:
            // current_scene is still 2 once loading begins.
            yield return play.Walk("scene3_scare");
            yield return play.Until(() => game.loading);
            Assert.Equal(2, game.current_scene);
            yield return play.In("scene3_office_pan");
            // Looking left from the start, passing the wrap, reaches 26, where the seat is.
            yield return play.Look(26, -1f);
            yield return play.Presses("scene3_wait_sit", "scene3_end");
            yield return play.Press();
            // The final press of scene3_end must lead to a finished load of scene 3.
            yield return play.Until(() => game.current_scene == 3 && !game.loading);
        }

        [Fact]
        public void Scene_3_camera_game_feeds_hallway_death_and_survival()
        {
            Play.Run(play => Scene3(play));
        }

        static IEnumerable Scene3(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(3);
            // The first frame has a feed to draw.
            Assert.Same(game.all_level_textures[5], game.on_screen);
            // Setting the three timers far out keeps them from running down while the test runs,
            // and room sets the feed to 1.
            game.max_e_timer = game.bear_timer = game.spider_timer = 1000000;
            game.room = 1;
            // The wait ends once static has cleared and neither bear nor spider is at 0.
            yield return play.Until(() => game.static_time == 0 && game.bear > 0 && game.spider > 0);
            Play.one.SetStick(1f, 0f);
            yield return play.Until(() => game.room == 2, 3);
            // Changing the feed from room 1 to 2 with the stick restarts the static at its
            // maximum.
            Assert.Equal(game.max_static_time, game.static_time);
            yield return play.Until(() => game.static_time == 0);
            Play.one.SetStick(0f, -1f);
            // Holding the stick down moves the feed on to room 5.
            yield return play.Until(() => game.room == 5, 3);
            Play.one.SetStick(0f, 0f);
            // Room 5's feed is one of textures 14, 15 or 16.
            Assert.Contains(game.on_screen, game.all_level_textures.GetRange(14, 3));
            // A turns to the hallway, where facing a creature at room 0 drives it off.
            yield return play.Press();
            // A turns to the hallway. Once hallway reaches 78, the view shows frame 41.
            yield return play.Until(() => game.hallway == 78);
            Assert.Equal(41, game.looking_at);
            game.bear = 0;
            yield return null;
            // With the bear put at room 0 while facing the hallway, sound 2 is heard on the very
            // next frame.
            Assert.True(play.Heard(2));
            yield return play.Until(() => game.bear != 0, 25);
            // Within 25 frames the bear is driven off to a room from 1 to 6.
            Assert.InRange(game.bear, 1, 6);
            yield return play.Press();
            yield return play.Until(() => game.on_computer);
            // A creature left at room 0 dooms the player.
            game.bear = 0;
            // A timer of 1 makes the bear act at once, and with it at room 0 while on the
            // computer, doomed is set within three frames.
            game.bear_timer = 1;
            yield return play.Until(() => game.doomed > 0, 3);
            yield return play.Until(() => !game.on_computer, 300);
            yield return play.Until(() => game.dead, 300);
            // The death shows failure frame 48.
            Assert.Equal(48, game.show_fail);
            yield return play.Until(() => !game.dead, 400);
            Assert.True(game.on_computer);
            Assert.Equal(0, game.doomed);
            // After the death the player is back on the computer with doomed cleared, and the game
            // timer stands 1550 below its maximum.
            Assert.Equal(game.max_game_timer - 1550, game.game_timer);
            // Dropping game_timer to 10 lets the clock run out, which loads scene 4.
            game.game_timer = 10;
            yield return play.Until(() => game.loading, 20);
            Assert.Equal(4, game.current_scene);
        }

        [Fact]
        public void Scene_4_paper_wolf_door_note_and_right_door()
        {
            Play.Run(play => Scene4(play));
        }

        static IEnumerable Scene4(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(4);
            yield return play.Presses("scene4_office_pan");
            // The first presses of scene 4 leave the office pan at index 25.
            Assert.Equal(25, game.camera_index);
            // The paper plays 37 to 46, holds 46 and goes down 46 to 37.
            yield return play.Look(17);
            play.frames.Clear();
            yield return play.Presses("scene4_wait_paper");
            Assert.Equal(46, game.looking_at);
            yield return play.Presses("scene4_office_pan");
            // The expected list is 17, then 37 to 46, then 45 down to 37, and 17 again.
            Assert.Equal(new[] { 17 }.Concat(Enumerable.Range(37, 10)).Concat(Enumerable.Range(37, 9).Reverse()).Append(17), play.frames);
            // Before the note, the door at 60-62 leads to the wolf, which reloads scene 4.
            yield return play.Look(9);
            yield return play.Walk("scene4_scare");
            yield return play.In("scene4_uphall_pan");
            yield return play.Look(61, -1f);
            yield return play.Presses("scene4_hall_to_wolf");
            yield return play.Until(() => game.loading);
            // The wolf reloads the same scene, so current_scene stays 4.
            Assert.Equal(4, game.current_scene);
            yield return play.In("scene4_computer");
            yield return play.Presses("scene4_office_pan");
            yield return play.Look(9, -1f);
            yield return play.Walk("scene4_scare");
            yield return play.In("scene4_uphall_pan");
            yield return play.Look(53, -1f);
            yield return play.Presses("scene4_wait_note", "scene4_uphall_pan");
            // Reading the note at index 53 sets reveal_door.
            Assert.True(game.reveal_door);
            yield return play.Look(60);
            // Once reveal_door is set, the door at index 60 leads through scene4_right_door to
            // scene 5.
            yield return play.Presses("scene4_right_door");
            yield return play.Until(() => game.loading);
            Assert.Equal(5, game.current_scene);
        }

        [Fact]
        public void Scene_5_phone_and_knife_both_end_the_game()
        {
            Play.Run(play => Phone(play));
            Play.Run(play => Knife(play));
        }

        static IEnumerable Phone(Play play)
        {
            yield return play.Start();
            yield return play.Load(5);
            yield return play.In("scene5_attic_pan");
            yield return play.Look(1);
            yield return play.Presses("scene5_phone_wait", "scene5_choice_pan");
            yield return play.Look(1);
            yield return play.Presses("scene5_phone_A", "scene5_phone_B", "scene5_phone_C", "scene5_phone_D", "scene5_phone_E", "scene5_phone_ending");
            // Reaching scene5_phone_ending does not end the game yet. The next press does.
            Assert.False(play.Private<bool>("game_over"));
            yield return play.Press();
            Assert.True(play.Private<bool>("game_over"));
        }

        static IEnumerable Knife(Play play)
        {
            yield return play.Start();
            yield return play.Load(5);
            yield return play.Shot("scene5_choice_pan", "scene5_choice_pan");
            yield return play.Look(11);
            // Choosing index 11 leads through the knife shots to scene5_dead, and one more press
            // ends the game.
            yield return play.Presses("scene5_knife_A", "scene5_knife_B", "scene5_dead");
            yield return play.Press();
            Assert.True(play.Private<bool>("game_over"));
        }

        [Fact]
        public void Game_over_waits_for_a_fresh_A_then_scene_0_loads_with_its_flags_reset()
        {
            Play.Run(play => GameOver(play));
        }

        static IEnumerable GameOver(Play play)
        {
            var game = play.game;
            yield return play.Start();
            yield return play.Load(5);
            yield return play.Shot("scene5_dead", "scene5_dead");
            Play.one.SetA(true);
            yield return play.Until(() => play.Private<bool>("game_over"), 3);
            yield return play.Ticks(10);
            // Ten more ticks with A still held leave game_over set. Only a fresh press restarts.
            Assert.True(play.Private<bool>("game_over"));
            // The four flags are forced true so the restart can be seen clearing them.
            game.read_paper = game.reveal_door = game.read_article = game.play_reverse = true;
            Play.one.SetA(false);
            yield return play.Ticks(2);
            yield return play.Press();
            Assert.False(play.Private<bool>("game_over"));
            yield return play.Until(() => !game.loading);
            Assert.Equal(0, game.current_scene);
            // The restart reloads scene 0 with the same 141 textures as the loading table, all
            // four flags false, and play resuming at scene0_A.
            Assert.Equal(141, game.all_level_textures.Count);
            Assert.False(game.read_paper || game.reveal_door || game.read_article || game.play_reverse);
            yield return play.In("scene0_A");
        }
    }
}
