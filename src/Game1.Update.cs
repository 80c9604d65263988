/*
 * Advances the game by one tick through a chain of states that exclude each other: waiting after
 * game over, choosing a controller, loading a scene, and play. Loading rebuilds the sound and
 * texture lists for current_scene in a fixed order, because every shot and cue refers to positions
 * in them. In play, scenes other than 3 rebuild camera_shots and options from my_camera whenever
 * change_camera is set. They then move camera_index by stick or on their own, let options switch
 * shots, and check each scene's cues and scene changes. Scene 3 instead runs a camera-feed
 * mini-game with two roaming creatures, a score and a survival timer.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace Scared_IRL
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        /// <summary>
        /// Only one of the four top-level branches runs per tick, checked in priority order: game
        /// over, then waiting for a controller, then loading, then play. A restart or a scene load
        /// therefore always spends at least one whole tick outside the play logic. No shot, sound
        /// cue or mini-game step runs on such a tick.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {
            // game_over is set only in the option loop further down, by an A press in
            // scene5_phone_ending or scene5_dead, and it is cleared only inside this block.
            if (game_over == true)
            {
                // After death the controller chosen at the start is kept. A needs a fresh press
                // (released on the last tick), so the press that ended the game does not also
                // restart it.
                current = GamePad.GetState(thePlayer);
                // Trace: the press that ended the run sets game_over in the option loop, and the
                // play branch then stores that pressed state in old. On the next tick
                // old.Buttons.A is still Pressed, so this test fails until A has been released for
                // at least one tick and then pressed again.
                if (current.Buttons.A == ButtonState.Pressed && old.Buttons.A == ButtonState.Released)
                {
                    // Restarting only marks scene 0 for loading. The scene 0 branch of the loader
                    // resets its one-shot flags.
                    loading = true;
                    // The loading branch outranks play, so this flag only takes effect once scene
                    // 0 has finished loading. The scene 0 loader also sets change_camera and names
                    // scene0_A as the shot to build.
                    change_camera = true;
                    // current_scene picks which loader block runs. 0 also resets the story flags,
                    // so a restart replays the whole story from its first shot.
                    current_scene = 0;
                    // With game_over cleared and player_found still true, the next tick falls
                    // straight through to the loading branch.
                    game_over = false;
                }
                // The player-select and loading branches never write old, so storing it here keeps
                // the A edge check working across the ticks spent on this screen.
                old = current;
            }
            else if (player_found == false)
            {
                // Whichever pad presses A first becomes the player. If several pads are held on
                // the same tick, the lower PlayerIndex wins.
                if (GamePad.GetState(PlayerIndex.One).Buttons.A == ButtonState.Pressed)
                {
                    // thePlayer is read by every later GetState call and by the scene 5 vibration
                    // calls. Nothing in this method sets player_found back to false, so the pad
                    // chosen here stays in use for the rest of the session, including after a
                    // restart.
                    thePlayer = PlayerIndex.One;
                    // player_found alone starts no scene. The next tick goes to the loading branch
                    // if loading is set, and otherwise straight to play.
                    player_found = true;
                }
                else if (GamePad.GetState(PlayerIndex.Two).Buttons.A == ButtonState.Pressed)
                {
                    // Pad Two is only considered when pad One's A is up on this tick. The chain of
                    // else-ifs is what gives the lower index priority.
                    thePlayer = PlayerIndex.Two;
                    player_found = true;
                }
                else if (GamePad.GetState(PlayerIndex.Three).Buttons.A == ButtonState.Pressed)
                {
                    thePlayer = PlayerIndex.Three;
                    player_found = true;
                }
                else if (GamePad.GetState(PlayerIndex.Four).Buttons.A == ButtonState.Pressed)
                {
                    thePlayer = PlayerIndex.Four;
                    player_found = true;
                }
            }
            else if (loading == true)
            {
                // Loading waits until draw_loaded is set, then clears every list and rebuilds it
                // in a single tick.
                if (draw_loaded == true)
                {
                    // The lists are cleared first because every index into sounds and
                    // all_level_textures counts from the start of the current scene's load.
                    sounds.Clear();
                    // camera_shots holds positions in the texture list that is being rebuilt
                    // below. Old values would point at the wrong frames or past the end of a
                    // shorter new list.
                    camera_shots.Clear();
                    // options hold camera_index ranges from the previous scene's last shot.
                    // Clearing them keeps a stale option from firing before the new first shot has
                    // been built.
                    this.options.Clear();
                    // After the clear, the new scene appends its frames starting again at index 0.
                    // That is what lets the scene comments below give absolute index ranges.
                    all_level_textures.Clear();

                    // All camera_shots values in scene 0 are positions in this load order.
                    // bear_to_paper is 0-16, couch_to_bear 17-24, grab_remote 25-36, hand_to_paper
                    // 37-58, remote_on_tv 59-63, scare 64-79, tv_to_nobear 80-95, tv_to_paper in
                    // reverse (13 down to 1) 96-108, tv_to_paper 14-23 109-118, tv_to_remote
                    // 119-138 and tv_bear 139-140. Adding or reordering a load shifts every later
                    // index.
                    if (current_scene == 0)
                    {
                        // These one-shot flags are reset only when scene 0 loads, so they carry
                        // across scenes 1 to 5. play_reverse and reveal_door are read again in
                        // scenes 2 and 4.
                        reveal_door = false;
                        // read_paper is what lets scene0_C hand over to scene0_D at index 22, so
                        // resetting it here makes the paper a required step again on every
                        // playthrough.
                        read_paper = false;
                        play_cc_once = false;
                        // teddy_talk_once stops the teddy_talks sound from repeating on every tick
                        // while the view sits on scene0_D index 13.
                        teddy_talk_once = false;
                        // read_article decides whether the dining pan plays the doorbell on the
                        // first return from the computer. It also decides which exit the kitchen's
                        // far end offers, hall or box.
                        read_article = false;
                        // play_reverse is set the first time a paper or note is put down in scene
                        // 2 or scene 4, and it is not cleared between them. So once the wakeup cue
                        // has played in scene 2, the wakeup cues of scene 4 stay silent until a
                        // restart.
                        play_reverse = false;
                        // The order of the sounds sets their index: 0 pickup_paper, 1
                        // pickup_remote, 2 chh, 3 teddy_scamper, 4 teddy_talks, 5 monster_roar.
                        sounds.Add(Content.Load<SoundEffect>("sounds/pickup_paper"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/pickup_remote"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/chh"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/teddy_scamper"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/teddy_talks"));
                        // sounds is cleared on every load, so monster_roar is loaded again by each
                        // scene that needs it and sits at a different index in each: 5 here, 2 in
                        // scene 1, 0 in scene 2, 4 in scene 3 and 1 in scene 4.
                        sounds.Add(Content.Load<SoundEffect>("sounds/monster_roar"));
                        // The frame numbers in the content names start at 1, while list positions
                        // start at 0. So bear_to_paper1 lands at index 0 and bear_to_paper17 at
                        // index 16.
                        for (int i = 1; i <= 17; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/bear_to_paper" + i));
                        }
                        for (int i = 1; i <= 8; i++)
                        {
                            // The running total carries on from the previous loop: couch_to_bear1
                            // lands at 17 because 17 frames precede it, and couch_to_bear8 lands
                            // at 24.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/couch_to_bear" + i));
                        }
                        for (int i = 1; i <= 12; i++)
                        {
                            // grab_remote1 to 12 land at 25 to 36. grab_remote6 is at index 30,
                            // the frame that the scene 0 pickup_remote cue listens for.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/grab_remote" + i));
                        }
                        for (int i = 1; i <= 22; i++)
                        {
                            // hand_to_paper10 lands at index 46, the frame that triggers the
                            // pickup_paper cue. hand_to_paper22 lands at 58, the resting frame of
                            // all three paper wait shots.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/hand_to_paper" + i));
                        }
                        for (int i = 1; i <= 5; i++)
                        {
                            // remote_on_tv1 to 5 become 59 to 63. The TV shots pick single frames
                            // from this run in their own order instead of adding it as a range.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/remote_on_tv" + i));
                        }
                        for (int i = 1; i <= 16; i++)
                        {
                            // scare1 lands at 64. scene0_scare holds 64 for ten frames and then
                            // runs 64 to 80.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/scare" + i));
                        }
                        for (int i = 1; i <= 16; i++)
                        {
                            // tv_to_nobear occupies 80 to 95. scene0_C appends this run after the
                            // 13 reversed tv_to_paper frames, and scene0_D and scene0_E use 86 to
                            // 95 of it.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/tv_to_nobear" + i));
                        }
                        // tv_to_paper 13 down to 1 is loaded in reverse so that ascending indices
                        // 96-108 play the turn away from the paper.
                        for (int i = 13; i >= 1; i--)
                        {
                            // With i counting down, tv_to_paper13 is added first, at 96, and
                            // tv_to_paper1 last, at 108.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/tv_to_paper" + i));
                        }
                        for (int i = 14; i <= 23; i++)
                        {
                            // This loop resumes at 14, so frame 13 is not loaded twice.
                            // tv_to_paper14 lands at 109, directly after tv_to_paper1.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/tv_to_paper" + i));
                        }
                        for (int i = 1; i <= 20; i++)
                        {
                            // tv_to_remote19 and 20 land at 137 and 138. These are the last two
                            // entries of scene0_A's frame list and the range of its remote option.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/tv_to_remote" + i));
                        }
                        for (int i = 1; i <= 2; i++)
                        {
                            // tv_bear1 and tv_bear2 end the list at 139 and 140. They are only
                            // used by the TV-watching shot.
                            all_level_textures.Add(Content.Load<Texture2D>("scene1/tv_bear" + i));
                        }
                        // my_camera names the first shot. It is built on the first play tick after
                        // loading, because the loading branch never clears change_camera.
                        my_camera = "scene0_A";
                        change_camera = true;
                    }
                    // Scene 1 sounds are 0 doorbell, 1 surprise, 2 monster_roar and 3 slam.
                    // Textures: dining_room_pan 0-22, dining_to_family 23-40, family_room_pan
                    // 41-66, family_to_dining 67-84, to_computer 85-88, up_from_floor 89-98,
                    // family_to_hall 99-107, hall_pan 108-123, hall_to_family 124-136, kitchen_pan
                    // 137-151, kitchen_pan3B-5B 152-154, kitchen_to_hall 155-163, hall_to_kitchen
                    // 164-174, kitchen_pan_box 175-177, dining_to_kitchen 178-185,
                    // kitchen_to_dining 186-192, kitchen_to_box 193-202, take_head 203-212,
                    // take_headB 213-228, take_headC 229-240, return_head 241-254 and bear_scare
                    // 255-263.
                    if (current_scene == 1)
                    {
                        // Scene 1 starts a fresh list, so doorbell takes index 0 even though
                        // pickup_paper used that slot in scene 0.
                        sounds.Add(Content.Load<SoundEffect>("sounds/doorbell"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/surprise"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/monster_roar"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/slam"));
                        for (int i = 1; i <= 23; i++)
                        {
                            // dining_room_pan1 to 23 land at 0 to 22. The dining pan adds them in
                            // reverse, so its index 0 shows dining_room_pan23.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/dining_room_pan" + i));
                        }
                        for (int i = 1; i <= 18; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/dining_to_family" + i));
                        }
                        for (int i = 1; i <= 26; i++)
                        {
                            // family_room_pan1 to 26 land at 41 to 66. The family pan also adds
                            // them in reverse, so its index 25 shows texture 41.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/family_room_pan" + i));
                        }
                        for (int i = 1; i <= 18; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/family_to_dining" + i));
                        }
                        for (int i = 1; i <= 4; i++)
                        {
                            // to_computer1 to 4 land at 85 to 88. Index 88 is the single frame of
                            // the computer wait shot.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/to_computer" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            // up_from_floor1 to 10 land at 89 to 98 and make up the opening
                            // animation played by scene2_get_up.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/up_from_floor" + i));
                        }
                        for (int i = 1; i <= 9; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/family_to_hall" + i));
                        }
                        for (int i = 1; i <= 5; i++)
                        {
                            // This first loop stops at hall_pan5, which lands at index 112.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/hall_pan" + i));
                        }
                        // hall_pan5 is loaded by both loops, so hall_pan spans 16 slots, 108-123.
                        for (int i = 5; i <= 15; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/hall_pan" + i));
                        }
                        for (int i = 1; i <= 13; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/hall_to_family" + i));
                        }
                        for (int i = 1; i <= 15; i++)
                        {
                            // kitchen_pan3, 4 and 5 land at 139, 140 and 141, the looking_at
                            // values that the kitchen swap watches for.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_pan" + i));
                        }
                        // These B frames must stay exactly 13 slots after kitchen_pan3-5, because
                        // the kitchen swap adds and subtracts 13.
                        for (int i = 3; i <= 5; i++)
                        {
                            // The concatenation builds names such as kitchen_pan3B, which land at
                            // 152 to 154.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_pan" + i + "B"));
                        }
                        for (int i = 1; i <= 9; i++)
                        {
                            // Only kitchen_to_hall1 to 5 (155 to 159) are walked by
                            // scene2_kitchen_to_hall. Dropping the other four loads would still
                            // shift every later index down by four.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_to_hall" + i));
                        }
                        for (int i = 1; i <= 11; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/hall_to_kitchen" + i));
                        }
                        for (int i = 1; i <= 3; i++)
                        {
                            // kitchen_pan_box1 to 3 land at 175 to 177. Once the article has been
                            // read, they replace the kitchen pan's last three frames.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_pan_box" + i));
                        }
                        for (int i = 1; i <= 8; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/dining_to_kitchen" + i));
                        }
                        for (int i = 1; i <= 7; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_to_dining" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            // kitchen_to_box1 to 10 land at 193 to 202. This is the walk played
                            // when the kitchen's far end leads to the box.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/kitchen_to_box" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            // take_head10 (212) is shared by three shots. It ends
                            // scene2_grab_head, is the held frame of scene2_hold_head and is the
                            // first frame of scene2_pickup_head.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/take_head" + i));
                        }
                        for (int i = 1; i <= 16; i++)
                        {
                            // take_headB16 lands at 228, the frame that scene2_see_head rests on.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/take_headB" + i));
                        }
                        for (int i = 1; i <= 12; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/take_headC" + i));
                        }
                        for (int i = 1; i <= 14; i++)
                        {
                            // return_head14 (254) is repeated ten times at the end of return_head,
                            // which holds the view before the scare.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/return_head" + i));
                        }
                        for (int i = 1; i <= 9; i++)
                        {
                            // bear_scare1 (255) is held for five frames at the start of
                            // head_scare, and then 256 to 263 play through.
                            all_level_textures.Add(Content.Load<Texture2D>("scene2/bear_scare" + i));
                        }
                        // scene2_get_up sets its own old_camera and final_target when it is built,
                        // so the opening animation knows where to go when it ends.
                        my_camera = "scene2_get_up";
                        change_camera = true;
                    }
                    // Scene 2 sounds are 0 monster_roar and 1 wakeup. Textures: wake_up 0-8,
                    // office 9-45, door_scare 46-58, to_paper 59-68, board 69-74, sit_ 75-85,
                    // open_ 86-91 and computer_base 92.
                    if (current_scene == 2)
                    {
                        // Scene 2 has its own two-entry sound list: monster_roar at 0 for the
                        // office scare, and wakeup at 1 for putting the paper down.
                        sounds.Add(Content.Load<SoundEffect>("sounds/monster_roar"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/wakeup"));
                        for (int i = 1; i <= 9; i++)
                        {
                            // wake_up1 to 9 land at 0 to 8 and play without input as
                            // scene3_wake_up.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/wake_up" + i));
                        }
                        for (int i = 1; i <= 37; i++)
                        {
                            // office1 to 37 land at 9 to 45. The office pan wraps around these 37
                            // frames.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/office" + i));
                        }
                        for (int i = 1; i <= 13; i++)
                        {
                            // door_scare1 to 13 land at 46 to 58. scene3_office_to_scare walks
                            // through 47 to 52, and scene3_scare plays 53 to 58.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/door_scare" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            // to_paper1 to 10 (59 to 68) are played forward to pick up the paper
                            // and backward to put it down.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/to_paper" + i));
                        }
                        for (int i = 1; i <= 6; i++)
                        {
                            // board1 to 6 (69 to 74) are used in the same two directions for the
                            // board.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/board" + i));
                        }
                        for (int i = 1; i <= 11; i++)
                        {
                            // sit_1 to 11 land at 75 to 85. Index 85 is the resting frame of
                            // scene3_wait_sit.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/sit_" + i));
                        }
                        for (int i = 1; i <= 6; i++)
                        {
                            // open_1 to 6 (86 to 91) show the laptop opening, which then rests on
                            // computer_base at 92.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/open_" + i));
                        }
                        all_level_textures.Add(Content.Load<Texture2D>("scene3/computer_base"));
                        // The wake-up shot runs on its own and then hands over to
                        // scene3_office_pan through the final_target it sets when built.
                        my_camera = "scene3_wake_up";
                        change_camera = true;
                    }
                    // These resets must match the ones in the death branch of the mini-game.
                    // Sounds are 0 computer_intro, 1 chh, 2 surprise, 3 teddy_scamper, 4
                    // monster_roar and 5 hello.
                    if (current_scene == 3)
                    {
                        // on_computer true puts the player at the camera feeds and not in the
                        // hallway turn.
                        on_computer = true;
                        // hallway 0 means no turn is in progress. Values 1 to 78 are the turn out
                        // to the hallway, and 80 to 156 the turn back.
                        hallway = 0;
                        // between_levels is the delay after a death. Refilling it here means a
                        // death soon after loading still waits the full time.
                        between_levels = max_between_levels;
                        game_timer = max_game_timer - 1550;
                        dead = false;
                        // Each creature waits max_e_timer ticks between moves, and the two count
                        // down separately.
                        spider_timer = max_e_timer;
                        bear_timer = max_e_timer;
                        // With both at -1, the creature block places each one in a random room,
                        // different from the other's, on its first run.
                        spider = -1;
                        bear = -1;
                        // fail_time 0 makes the first fail tick count as 1, which is the tick that
                        // picks the jump-scare.
                        fail_time = 0;
                        dead_man = false;
                        // looking_at 0 is the computer view, for both the score decay and the fail
                        // check.
                        looking_at = 0;
                        // doomed 0 is what allows the level to end as survived once game_timer
                        // runs out.
                        doomed = 0;
                        // yellow_bear is the score. Starting at 0 keeps the A-press escapes
                        // enabled.
                        yellow_bear = 0;
                        // computer_intro, at sounds[0], is played by the new_level step of the
                        // mini-game.
                        sounds.Add(Content.Load<SoundEffect>("sounds/computer_intro"));
                        // chh, at sounds[1], is played on the first tick of each static burst.
                        sounds.Add(Content.Load<SoundEffect>("sounds/chh"));
                        // surprise (2) and teddy_scamper (3) are the two cues heard while a
                        // creature is driven away from the hallway.
                        sounds.Add(Content.Load<SoundEffect>("sounds/surprise"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/teddy_scamper"));
                        // monster_roar (4) starts the fail sequence, and hello (5) marks reaching
                        // the score limit.
                        sounds.Add(Content.Load<SoundEffect>("sounds/monster_roar"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/hello"));
                        // computer_base and map take indices 0 and 1, which is why the room feeds
                        // start at 2.
                        all_level_textures.Add(Content.Load<Texture2D>("scene3/computer_base"));
                        all_level_textures.Add(Content.Load<Texture2D>("game/map"));
                        // The room order fixes the feed texture indices used in the room switch:
                        // three images per room, starting at 2.
                        string[] game_rooms = { "bathroom", "bedroom", "dining", "family", "kitchen", "stairs" };
                        foreach (string game_room in game_rooms)
                        {
                            // Each room adds three consecutive images, so the room at zero-based
                            // position k in this list starts at 2 + 3k. Bedroom, at position 1,
                            // starts at 5, with its bear image at 6 and its spider image at 7.
                            all_level_textures.Add(Content.Load<Texture2D>("game/" + game_room + "_empty"));
                            all_level_textures.Add(Content.Load<Texture2D>("game/" + game_room + "_bear"));
                            all_level_textures.Add(Content.Load<Texture2D>("game/" + game_room + "_spider"));
                        }
                        // The indices continue: position 20, static1 21, turn_1 to turn_20 22-41,
                        // blue_bear1 42, spider_1 43, blue_scare 44-48, spider_scare 49-56, then
                        // yellow_2 57 and yellow_3 58. The hallway turn and the fail frames depend
                        // on 22, 41, 44 and 49.
                        all_level_textures.Add(Content.Load<Texture2D>("game/position"));
                        // static1 lands at 21, directly before the first turn_ frame at 22.
                        all_level_textures.Add(Content.Load<Texture2D>("game/static1"));
                        for (int i = 1; i <= 20; i++)
                        {
                            // turn_1 to turn_20 become 22 to 41. So looking_at 22 is the first
                            // step away from the computer, and 41 is the full view of the hallway.
                            all_level_textures.Add(Content.Load<Texture2D>("game/turn_" + i));
                        }
                        // blue_bear1 (42) and spider_1 (43) sit between the turn frames and the
                        // scare frames, which puts blue_scare1 at 44.
                        all_level_textures.Add(Content.Load<Texture2D>("game/blue_bear1"));
                        all_level_textures.Add(Content.Load<Texture2D>("game/spider_1"));
                        for (int i = 1; i <= 5; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("game/blue_scare" + i));
                        }
                        for (int i = 1; i <= 8; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("game/spider_scare" + i));
                        }
                        all_level_textures.Add(Content.Load<Texture2D>("game/yellow_2"));
                        all_level_textures.Add(Content.Load<Texture2D>("game/yellow_3"));
                        // The room switch picks the feed from the next tick on; the first frame
                        // shows room 1's.
                        on_screen = all_level_textures[5];
                    }
                    // Scene 4 sounds are 0 wakeup, 1 monster_roar, 2 slam and 3 surprise.
                    // Textures: office 0-36, to_paper 37-46, board 47-52, sit_ 53-63, open_ 64-69,
                    // computer_base 70, scene3 door_scare 71-76, scene4 door_scare 77-84,
                    // open_door 85-91, right_door 92-118, see_note 119-127, uphall_pan 128-194 (no
                    // frame 40), into_hall 195-201 and into_hall14 202.
                    if (current_scene == 4)
                    {
                        // wakeup moves to index 0 in this scene's list, and both put-down cues of
                        // scene 4 play sounds[0].
                        sounds.Add(Content.Load<SoundEffect>("sounds/wakeup"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/monster_roar"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/slam"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/surprise"));
                        for (int i = 1; i <= 37; i++)
                        {
                            // There are no wake_up frames here, so office1 to 37 land at 0 to 36
                            // instead of 9 to 45. The scene 4 office pan still uses the same
                            // option ranges as the scene 2 one.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/office" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/to_paper" + i));
                        }
                        for (int i = 1; i <= 6; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/board" + i));
                        }
                        for (int i = 1; i <= 11; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/sit_" + i));
                        }
                        for (int i = 1; i <= 6; i++)
                        {
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/open_" + i));
                        }
                        // computer_base lands at 70, the single frame of scene4_computer.
                        all_level_textures.Add(Content.Load<Texture2D>("scene3/computer_base"));
                        for (int i = 1; i <= 6; i++)
                        {
                            // Only scene3 door_scare1 to 6 are loaded here (71 to 76). These are
                            // the frames scene4_office_to_scare walks through.
                            all_level_textures.Add(Content.Load<Texture2D>("scene3/door_scare" + i));
                        }
                        for (int i = 1; i <= 8; i++)
                        {
                            // scene4 door_scare1 to 8 land at 77 to 84, the frames played by
                            // scene4_hall_to_wolf.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/door_scare" + i));
                        }
                        for (int i = 1; i <= 7; i++)
                        {
                            // open_door1 to 7 (85 to 91) are played by every door that leads to
                            // the wolf.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/open_door" + i));
                        }
                        for (int i = 1; i <= 27; i++)
                        {
                            // right_door1 to 27 land at 92 to 118. Texture 109 (right_door18) is
                            // the frame held twice in the right_door ending.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/right_door" + i));
                        }
                        for (int i = 1; i <= 9; i++)
                        {
                            // see_note1 to 9 (119 to 127) are played backward to read the note and
                            // forward to put it down.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/see_note" + i));
                        }
                        for (int i = 1; i <= 39; i++)
                        {
                            // uphall_pan1 to 39 land at 128 to 166. The hall pan's frame list
                            // starts at 129, which is uphall_pan2.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/uphall_pan" + i));
                        }
                        for (int i = 41; i <= 68; i++)
                        {
                            // The count restarts at 41, so uphall_pan41 lands at 167, directly
                            // after uphall_pan39 at 166.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/uphall_pan" + i));
                        }
                        for (int i = 1; i <= 7; i++)
                        {
                            // into_hall1 to 7 land at 195 to 201, and scene4_scare starts from
                            // 196.
                            all_level_textures.Add(Content.Load<Texture2D>("scene4/into_hall" + i));
                        }
                        // into_hall14 is loaded on its own at 202. It is the frame that
                        // scene4_scare holds for ten frames.
                        all_level_textures.Add(Content.Load<Texture2D>("scene4/into_hall14"));
                        // scene4_computer is a still of computer_base that the player leaves with
                        // A.
                        my_camera = "scene4_computer";
                        change_camera = true;
                    }
                    // Scene 5 sounds are 0 doctor, 1 surprise and 2 call_doctor. Textures:
                    // to_attic 0-24, attic_pan 25-36, end_phone 37-63, grab_knife 64-116 and
                    // grab_phone 117-126.
                    if (current_scene == 5)
                    {
                        // doctor (0) plays when the phone is picked up, surprise (1) on each knife
                        // step, and call_doctor (2) during the phone ending.
                        sounds.Add(Content.Load<SoundEffect>("sounds/doctor"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/surprise"));
                        sounds.Add(Content.Load<SoundEffect>("sounds/call_doctor"));
                        for (int i = 1; i <= 25; i++)
                        {
                            // to_attic1 to 25 (0 to 24) play without input as the opening.
                            all_level_textures.Add(Content.Load<Texture2D>("scene5/to_attic" + i));
                        }
                        for (int i = 1; i <= 12; i++)
                        {
                            // attic_pan1 to 12 land at 25 to 36. Both attic pans add 29 down to 25
                            // and then 30 to 36.
                            all_level_textures.Add(Content.Load<Texture2D>("scene5/attic_pan" + i));
                        }
                        for (int i = 1; i <= 27; i++)
                        {
                            // end_phone1 to 27 (37 to 63) are shared out over the phone sequence,
                            // one or two frames per step.
                            all_level_textures.Add(Content.Load<Texture2D>("scene5/end_phone" + i));
                        }
                        for (int i = 1; i <= 53; i++)
                        {
                            // grab_knife1 to 53 (64 to 116) are split into the three knife steps.
                            all_level_textures.Add(Content.Load<Texture2D>("scene5/grab_knife" + i));
                        }
                        for (int i = 1; i <= 10; i++)
                        {
                            // grab_phone10 lands at 126, the frame held during the doctor call and
                            // in both phone endings.
                            all_level_textures.Add(Content.Load<Texture2D>("scene5/grab_phone" + i));
                        }
                        // The attic opening sets its own old_camera and final_target when it is
                        // built.
                        change_camera = true;
                        my_camera = "scene5_into_attic";
                    }
                    // Clearing loading hands the next tick to the play branch, where the pending
                    // change_camera builds the shot named above.
                    loading = false;
                    // This method never sets draw_loaded to true, only clears it, so each later
                    // load waits again until it is set.
                    draw_loaded = false;
                }
            }
            else
            {
                // A shot is rebuilt only on the tick after change_camera is set. The lists are
                // cleared first, so each case supplies all of its frames and options.
                if (change_camera == true)
                {
                    // options are cleared together with camera_shots, so the ranges of the shot
                    // being left can never match the new camera_index.
                    this.options.Clear();
                    camera_shots.Clear();
                    // Every name that can reach my_camera, whether through an option,
                    // final_target, old_camera or a direct assignment below, needs a case here.
                    // With no match, both lists stay empty and the later
                    // camera_shots[camera_index] read has nothing to index.
                    switch (my_camera)
                    {
                        case "scene0_A":
                            // can_move true with circle false hands camera_index to the stick.
                            // Because circle is false, the index stops at both ends instead of
                            // wrapping.
                            can_move = true;
                            circle = false;
                            // camera_index 12 is the last of the 13 reversed tv_to_paper frames
                            // (texture 108). Index 0 (texture 96) faces the paper.
                            camera_index = 12;
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // These 20 frames take indices 13 to 32, so the remote option's range
                            // of 31 to 32 covers tv_to_remote19 and 20.
                            for (int i = 119; i < 139; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // The option arguments are: the input, the first and last camera_index
                            // where it is offered, the shot to start, and the shot to enter when
                            // that one ends or is walked to the end.
                            this.options.Add(new option("A", 31, 32, "scene0_get_remote", "scene0_B"));
                            // Index 0 is the far end of the pan, facing the paper. A there plays
                            // scene0_A_to_paper and then rests in scene0_wait_paper.
                            this.options.Add(new option("A", 0, 0, "scene0_A_to_paper", "scene0_wait_paper"));
                            break;
                        case "scene0_A_to_paper":
                            // can_move false makes this a scripted shot. It plays without input
                            // and then enters the final_target set by the option,
                            // scene0_wait_paper.
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // The walk turns from the TV (109 to 118) and then reaches for the
                            // paper (37 to 58), 32 frames in all. Texture 46, met on the way,
                            // fires the pickup_paper cue.
                            for (int i = 109; i < 119; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 37; i < 59; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_wait_paper":
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // The single frame 58 keeps the paper in view until A puts it down.
                            // Index 0 is the only index, so the option range 0 to 0 is always met.
                            camera_shots.Add(58);
                            this.options.Add(new option("A", 0, 0, "paper_to_scene0_A", "scene0_A"));
                            break;
                        case "paper_to_scene0_A":
                            // read_paper is set as soon as the put-down starts, not when the
                            // animation finishes.
                            read_paper = true;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // The put-down replays the pickup in reverse: 58 down to 37, then 118
                            // down to 109, then the 13 frames that open scene0_A. That is 45
                            // frames, ending on 108, the same picture scene0_A shows at its start
                            // index 12.
                            for (int i = 58; i > 36; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 118; i > 108; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        // The B paper cases repeat the A ones frame for frame. Only the wait shot
                        // and the pan they return to differ.
                        case "scene0_B_to_paper":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 109; i < 119; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 37; i < 59; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0B_wait_paper":
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(58);
                            this.options.Add(new option("A", 0, 0, "paper_to_scene0_B", "scene0_B"));
                            break;
                        case "paper_to_scene0_B":
                            read_paper = true;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 58; i > 36; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 118; i > 108; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_get_remote":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // grab_remote1 to 12 (25 to 36), with texture 30 triggering
                            // pickup_remote on the way. The shot then enters scene0_B through the
                            // final_target set by scene0_A's remote option.
                            for (int i = 25; i < 37; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_B":
                            can_move = true;
                            circle = false;
                            // 28 is the last index of scene0_B's 29 frames (texture 134), so the
                            // view arrives from the remote still facing the TV end.
                            camera_index = 28;
                            // After the paper has been read in this room, the view returns facing
                            // the paper (index 12) instead of the TV (index 28).
                            if (old_camera == "paper_to_scene0_B")
                            {
                                camera_index = 12;
                            }
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // Only tv_to_remote1 to 16 (119 to 134) are used here, four fewer than
                            // in scene0_A. Together with 96 to 108 they give indices 0 to 28.
                            for (int i = 119; i < 135; i++)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("A", 0, 0, "scene0_B_to_paper", "scene0B_wait_paper"));
                            // The TV option covers indices 11 to 13, that is textures 107, 108 and
                            // 119, around the point where the two runs join.
                            this.options.Add(new option("A", 11, 13, "scene0_B_use_tv", "tv_wait"));
                            break;
                        case "scene0_B_use_tv":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // The remote_on_tv frames are taken out of order: 59 (frame 1), 63
                            // (frame 5), then 62 (frame 4), which is where tv_wait rests.
                            camera_shots.Add(59);
                            camera_shots.Add(63);
                            camera_shots.Add(62);
                            break;
                        case "tv_wait":
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(62);
                            // A here starts scene0_B_watch_tv, which ends in scene0_C through this
                            // option's final_target.
                            this.options.Add(new option("A", 0, 0, "scene0_B_watch_tv", "scene0_C"));
                            break;
                        case "scene0_B_watch_tv":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // The first seven frames flicker through remote_on_tv. The runs of
                            // 139, 59 and 140 that follow start at indices 7, 17 and 22.
                            camera_shots.Add(61);
                            camera_shots.Add(60);
                            camera_shots.Add(60);
                            camera_shots.Add(61);
                            camera_shots.Add(62);
                            camera_shots.Add(63);
                            camera_shots.Add(59);
                            for (int i = 0; i < 10; i++)
                            {
                                camera_shots.Add(139);
                            }
                            for (int i = 0; i < 5; i++)
                            {
                                camera_shots.Add(59);
                            }
                            for (int i = 0; i < 5; i++)
                            {
                                camera_shots.Add(140);
                            }
                            camera_shots.Add(59);
                            break;
                        case "scene0_C":
                            can_move = true;
                            circle = false;
                            // 12 is the joint between the tv_to_paper run (indices 0 to 12) and
                            // the tv_to_nobear run (13 to 28).
                            camera_index = 12;
                            // The scamper sound plays only when arriving from the TV sequence, not
                            // when returning from the paper.
                            if (old_camera == "scene0_B_watch_tv")
                            {
                                sounds[3].Play();
                            }
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 80; i < 96; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // Only the paper option is offered. scene0_C is left through the
                            // read_paper check in the scene 0 cue block, not through an option.
                            this.options.Add(new option("A", 0, 0, "scene0_C_to_paper", "scene0C_wait_paper"));
                            break;
                        case "scene0_C_to_paper":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 109; i < 119; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 37; i < 59; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0C_wait_paper":
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(58);
                            this.options.Add(new option("A", 0, 0, "paper_to_scene0_C", "scene0_C"));
                            break;
                        case "paper_to_scene0_C":
                            read_paper = true;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 58; i > 36; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 118; i > 108; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 96; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_D":
                            can_move = true;
                            circle = false;
                            // In this list (12 down to 0, 24 down to 17, then 86 to 95), index 23
                            // is texture 88, index 13 is couch_to_bear8 (24) and index 12 is
                            // bear_to_paper1 (0).
                            camera_index = 23;
                            for (int i = 12; i > -1; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 24; i > 16; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 86; i < 96; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_E":
                            can_move = true;
                            circle = false;
                            // scene0_E starts on the frame that scene0_D switched away from. From
                            // here, reaching index 23 or beyond starts scene0_scare.
                            camera_index = 12;
                            for (int i = 12; i > -1; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 24; i > 16; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 86; i < 96; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene0_scare":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // speed 2 adds twice as much to time_between per tick as speed 1, so
                            // each frame lasts half as many ticks. Cases that don't assign speed
                            // keep the last value set by any case.
                            speed = 2f;
                            // The ten copies of 64 hold the first scare frame before the animation
                            // starts. 64 to 80 adds 17 more, 27 frames in all, so Count - 1 is 26,
                            // the index that loads scene 1.
                            for (int i = 0; i < 10; i++)
                            {
                                camera_shots.Add(64);
                            }
                            for (int i = 64; i < 81; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_get_up":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // Scripted openers set old_camera and final_target themselves, because
                            // no option led to them.
                            old_camera = "scene2_get_up";
                            final_target = "scene2_family_pan";
                            // up_from_floor1 to 10. Speed 0.75 makes each frame last a third
                            // longer than at speed 1.
                            for (int i = 89; i < 99; i++)
                            {
                                camera_shots.Add(i);
                            }
                            speed = 0.75f;
                            break;
                        case "scene2_family_pan":
                            // left_right true makes the stick's X axis pan the frame list. In a
                            // pan, the Y axis is read only by Forward options.
                            left_right = true;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // Each start index is the frame facing the doorway that was used. The
                            // old_camera/final_target pairs tell entry from a finished walk apart
                            // from an exit that was undone.
                            if (old_camera == "scene2_get_up")
                            {
                                // Coming from the wake-up, old_camera is scene2_get_up. None of
                                // the later checks match that name, so 23 stands.
                                camera_index = 23;
                            }
                            if (old_camera == "scene2_dining_pan" && final_target == "scene2_family_pan")
                            {
                                camera_index = 20;
                            }
                            if (old_camera == "scene2_family_pan" && final_target == "scene2_hall_pan")
                            {
                                // Undoing the walk to the hall sets old_camera to this pan while
                                // final_target is still the hall. That lands on 25, inside the
                                // hall option's range of 24 to 26.
                                camera_index = 25;
                            }
                            if (old_camera == "scene2_family_pan" && final_target == "scene2_dining_pan")
                            {
                                // Undoing the walk to the dining room in the same way lands on 1,
                                // inside that option's range of 0 to 5.
                                camera_index = 1;
                            }
                            if (old_camera == "scene2_hall_pan" && final_target == "scene2_family_pan")
                            {
                                camera_index = 6;
                            }
                            // Adding 66 down to 41 reverses family_room_pan, so index 0 shows
                            // frame 26 and index 25 shows frame 1.
                            for (int i = 66; i > 40; i--)
                            {
                                camera_shots.Add(i);
                            }
                            // Index 26 lies past the last index, 25, so the hall option can only
                            // fire at 24 or 25.
                            this.options.Add(new option("Forward", 0, 5, "scene2_family_to_dining", "scene2_dining_pan"));
                            this.options.Add(new option("Forward", 24, 26, "scene2_family_to_hall", "scene2_hall_pan"));
                            break;
                        case "scene2_family_to_dining":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            // A walk starts at 0, so pulling back at once returns to the pan it
                            // came from.
                            camera_index = 0;
                            // family_to_dining1 to 18. Pushing past texture 84 enters the dining
                            // pan named by the option.
                            for (int i = 67; i < 85; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_dining_pan":
                            left_right = true;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // Entering from the family walk starts at 18. Undoing the walk back to
                            // the family, checked next, returns to index 0, the family exit.
                            if (old_camera == "scene2_family_pan" && final_target == "scene2_dining_pan")
                            {
                                camera_index = 18;
                            }
                            if (old_camera == "scene2_dining_pan" && final_target == "scene2_family_pan")
                            {
                                camera_index = 0;
                            }
                            // The article sound plays only on the first return from the computer.
                            // read_article also changes the kitchen's exit below.
                            if (old_camera == "scene2_computer_to_dining")
                            {
                                if (read_article == false)
                                {
                                    read_article = true;
                                    sounds[0].Play();
                                }
                                // 8 lies inside the computer option's range of 6 to 10, so the
                                // view returns facing the computer.
                                camera_index = 8;
                            }
                            if (old_camera == "scene2_kitchen_pan" && final_target == "scene2_dining_pan")
                            {
                                // Arriving from the kitchen walk starts at 5. Undoing the walk
                                // into the kitchen, checked next, returns to 22, inside the
                                // kitchen exit range of 21 to 22.
                                camera_index = 5;
                            }
                            if (old_camera == "scene2_dining_pan" && final_target == "scene2_kitchen_pan")
                            {
                                camera_index = 22;
                            }
                            // 22 down to 0 reverses dining_room_pan, so index 22 shows texture 0.
                            for (int i = 22; i > -1; i--)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("Forward", 0, 1, "scene2_dining_to_family", "scene2_family_pan"));
                            // A at indices 6 to 10 walks to the computer and waits there. The way
                            // back enters this pan with old_camera set to
                            // scene2_computer_to_dining.
                            this.options.Add(new option("A", 6, 10, "scene2_to_computer", "scene2_wait_computer"));
                            this.options.Add(new option("Forward", 21, 22, "scene2_dining_to_kitchen", "scene2_kitchen_pan"));
                            break;
                        case "scene2_dining_to_family":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            for (int i = 23; i < 41; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_to_computer":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // to_computer1 to 4 play without input. The A option set final_target
                            // to scene2_wait_computer.
                            for (int i = 85; i < 89; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_wait_computer":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // With can_move false and one frame, the auto-advance passes the end
                            // after each max_between and rebuilds this same shot from
                            // final_target, so the view stays on 88. The option range 0 to 1 also
                            // covers the tick when camera_index has briefly reached 1.
                            camera_shots.Add(88);
                            this.options.Add(new option("A", 0, 1, "scene2_computer_to_dining", "scene2_dining_pan"));
                            break;
                        case "scene2_computer_to_dining":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // 88 down to 85 plays the walk to the computer backward, and the shot
                            // then enters the dining pan.
                            for (int i = 88; i > 84; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_family_to_hall":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // family_to_hall1 to 9 form a Y-axis walk like the other transitions,
                            // ending in the hall pan.
                            for (int i = 99; i < 108; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_hall_pan":
                            left_right = true;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            if (old_camera == "scene2_family_pan" && final_target == "scene2_hall_pan")
                            {
                                // Arriving from the family walk starts at 15. Undoing a walk back
                                // to the family returns to 0, inside the family exit range of 0 to
                                // 3.
                                camera_index = 15;
                            }
                            if (old_camera == "scene2_hall_pan" && final_target == "scene2_family_pan")
                            {
                                camera_index = 0;
                            }
                            if (old_camera == "scene2_kitchen_pan" && final_target == "scene2_hall_pan")
                            {
                                // Arriving from the kitchen starts at 4. Undoing the walk into the
                                // kitchen returns to 8, inside the kitchen exit range of 7 to 10.
                                camera_index = 4;
                            }
                            if (old_camera == "scene2_hall_pan" && final_target == "scene2_kitchen_pan")
                            {
                                camera_index = 8;
                            }
                            // hall_pan15 down to hall_pan1. hall_pan5 shows twice in a row,
                            // because it sits at both 113 and 112.
                            for (int i = 123; i > 107; i--)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("Forward", 0, 3, "scene2_hall_to_family", "scene2_family_pan"));
                            this.options.Add(new option("Forward", 7, 10, "scene2_hall_to_kitchen", "scene2_kitchen_pan"));
                            break;
                        case "scene2_hall_to_family":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            for (int i = 124; i < 137; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_kitchen_to_box":
                            left_right = false;
                            // can_move false means that, once the article has been read, the walk
                            // to the box can't be undone and leads straight to scene2_lookat_box.
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 193; i < 203; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_lookat_box":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // take_head1 is held the same way as the computer wait: the shot
                            // rebuilds itself from final_target until A is pressed.
                            camera_shots.Add(203);
                            this.options.Add(new option("A", 0, 1, "scene2_grab_head", "scene2_hold_head"));
                            break;
                        case "scene2_grab_head":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 203; i < 213; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_hold_head":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(212);
                            // scene2_hold_head and scene2_see_head repeat that one-frame,
                            // self-rebuilding hold with a new frame each.
                            this.options.Add(new option("A", 0, 1, "scene2_pickup_head", "scene2_see_head"));
                            break;
                        case "scene2_pickup_head":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // 212 to 228 runs take_head10 and all 16 take_headB frames, 17 frames
                            // in all.
                            for (int i = 212; i < 229; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_see_head":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(228);
                            // A leads into a second hall pan that offers only the way back to the
                            // family room.
                            this.options.Add(new option("A", 0, 1, "scene2_back_to_hall", "scene2_hallB_pan"));
                            break;
                        case "scene2_back_to_hall":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 229; i < 241; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_hallB_pan":
                            left_right = true;
                            can_move = true;
                            circle = false;
                            // scene2_hallB_pan has no old_camera checks. Every arrival, including
                            // undoing its own exit walk, starts at 0, inside the family exit range
                            // of 0 to 3.
                            camera_index = 0;
                            for (int i = 123; i > 107; i--)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("Forward", 0, 3, "scene2_hallB_to_familyB", "scene2_familyB_pan"));
                            break;
                        case "scene2_hallB_to_familyB":
                            left_right = false;
                            // Pulling back at frame 0 returns to scene2_hallB_pan, because the
                            // Forward option stored that name in old_camera.
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            for (int i = 124; i < 137; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_familyB_pan":
                            left_right = true;
                            can_move = true;
                            circle = false;
                            // 5 lies outside the A range of 9 to 13, so the head can only be
                            // returned after panning to indices 9 to 13 (textures 57 down to 53).
                            camera_index = 5;
                            for (int i = 66; i > 40; i--)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("A", 9, 13, "return_head", "head_scare"));
                            break;
                        case "return_head":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // return_head1 to 14, then ten copies of the last frame: 24 frames in
                            // all before head_scare takes over through final_target.
                            for (int i = 241; i < 255; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 0; i < 10; i++)
                            {
                                camera_shots.Add(254);
                            }
                            break;
                        case "head_scare":
                            // speed 2 doubles the step rate for the scare, as in scene0_scare.
                            speed = 2f;
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // surprise (sounds[1]) plays on the tick the shot is built, not on a
                            // frame cue.
                            sounds[1].Play();
                            for (int i = 0; i < 5; i++)
                            {
                                camera_shots.Add(255);
                            }
                            for (int i = 256; i < 264; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_kitchen_pan":
                            // speed 0.5 halves the pan rate in the kitchen. The walks out of it
                            // set 0.75, and other scene 1 shots keep whichever value was set last.
                            speed = 0.5f;
                            left_right = true;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            if (old_camera == "scene2_hall_pan" && final_target == "scene2_kitchen_pan")
                            {
                                // Arriving from the hall starts at 2, and undoing the walk to the
                                // hall returns to 14. Arriving from dining starts at 10, and
                                // undoing the walk to dining returns to 0.
                                camera_index = 2;
                            }
                            if (old_camera == "scene2_kitchen_pan" && final_target == "scene2_hall_pan")
                            {
                                camera_index = 14;
                            }
                            if (old_camera == "scene2_dining_pan" && final_target == "scene2_kitchen_pan")
                            {
                                camera_index = 10;
                            }
                            if (old_camera == "scene2_kitchen_pan" && final_target == "scene2_dining_pan")
                            {
                                camera_index = 0;
                            }
                            // The dining exit at 0 to 1 is offered in both versions of the
                            // kitchen, before and after the article.
                            this.options.Add(new option("Forward", 0, 1, "scene2_kitchen_to_dining", "scene2_dining_pan"));
                            // Before the article is read, the kitchen's far end leads to the hall.
                            // After it, frames 175-177 replace the last three pan frames and the
                            // same spot leads to the box.
                            if (read_article == false)
                            {
                                for (int i = 137; i < 152; i++)
                                {
                                    camera_shots.Add(i);
                                }
                                // Before the article, indices 13 to 14 show kitchen_pan14 and 15
                                // (textures 150 and 151) and lead to the hall.
                                this.options.Add(new option("Forward", 13, 14, "scene2_kitchen_to_hall", "scene2_hall_pan"));
                            }
                            else
                            {
                                // kitchen_pan1 to 12 plus kitchen_pan_box1 to 3 keep the count at
                                // 15. So the start indices above and the exit range of 13 to 14
                                // are the same in both versions.
                                for (int i = 137; i < 149; i++)
                                {
                                    camera_shots.Add(i);
                                }
                                for (int i = 175; i < 178; i++)
                                {
                                    camera_shots.Add(i);
                                }
                                this.options.Add(new option("Forward", 13, 14, "scene2_kitchen_to_box", "scene2_lookat_box"));
                            }
                            break;
                        case "scene2_hall_to_kitchen":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // hall_to_kitchen1 to 11 (164 to 174). The walk ends in the kitchen
                            // pan at start index 2.
                            for (int i = 164; i < 175; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_kitchen_to_hall":
                            // The speed of 0.75 set here stays in effect in the hall pan, which
                            // does not assign speed.
                            speed = 0.75f;
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // Only kitchen_to_hall1 to 5 are walked, and the walk ends in the hall
                            // pan at start index 4.
                            for (int i = 155; i < 160; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_kitchen_to_dining":
                            // kitchen_to_dining1 to 7. Pushing past texture 192 enters the dining
                            // pan at start index 5.
                            speed = 0.75f;
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            for (int i = 186; i < 193; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene2_dining_to_kitchen":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // dining_to_kitchen1 to 8. The walk ends in the kitchen pan at start
                            // index 10.
                            for (int i = 178; i < 186; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_wake_up":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // old_camera set to scene3_wake_up is the name that the office pan
                            // checks to start at index 0.
                            old_camera = "scene3_wake_up";
                            final_target = "scene3_office_pan";
                            for (int i = 0; i < 9; i++)
                            {
                                camera_shots.Add(i);
                            }
                            speed = 0.75f;
                            break;
                        case "scene3_office_pan":
                            left_right = true;
                            can_move = true;
                            // circle true lets the office pan wrap: stepping left from 0 goes to
                            // 36 and right from 36 to 0, so the player can turn all the way round.
                            circle = true;
                            camera_index = 0;
                            // The start index tells apart arriving from waking, returning from a
                            // walk that was undone, and returning from the paper or the board.
                            if (old_camera == "scene3_wake_up")
                            {
                                camera_index = 0;
                            }
                            if (old_camera == "scene3_office_pan")
                            {
                                // old_camera equals this pan only after undoing the walk toward
                                // the door, which restarts at 8, inside the door range of 7 to 9.
                                camera_index = 8;
                            }
                            if (old_camera == "scene3_paper_to_office")
                            {
                                // 17 and 32 sit inside the paper range of 16 to 19 and the board
                                // range of 31 to 34, so the view returns facing whatever was read.
                                camera_index = 17;
                            }
                            if (old_camera == "scene3_board_to_office")
                            {
                                camera_index = 32;
                            }
                            // office1 to 37. The same option ranges are used again in scene 4,
                            // where these frames sit at 0 to 36.
                            for (int i = 9; i < 46; i++)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("Forward", 7, 9, "scene3_office_to_scare", "scene3_scare"));
                            this.options.Add(new option("A", 16, 19, "scene3_read_paper", "scene3_wait_paper"));
                            this.options.Add(new option("A", 31, 34, "scene3_read_board", "scene3_wait_board"));
                            // A at 24 to 26 sits down at the laptop, the only route toward the
                            // mini-game.
                            this.options.Add(new option("A", 24, 26, "scene3_sit", "scene3_wait_sit"));
                            break;
                        case "scene3_office_to_scare":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // door_scare2 to 7 form a Y-axis walk that can be undone, ending in
                            // scene3_scare.
                            for (int i = 47; i < 53; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_scare":
                            // monster_roar is sounds[0] in scene 2, and it plays on the tick the
                            // shot is built.
                            sounds[0].Play();
                            camera_index = 0;
                            left_right = false;
                            can_move = false;
                            circle = false;
                            // door_scare8 to 13. At the last index, the scene 2 check sets loading
                            // and the scene restarts from the wake-up.
                            for (int i = 53; i < 59; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_read_paper":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 59; i < 69; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_wait_paper":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // The view rests on to_paper10 until A, and the A option returns to
                            // the office pan.
                            camera_shots.Add(68);
                            this.options.Add(new option("A", 0, 1, "scene3_paper_to_office", "scene3_office_pan"));
                            break;
                        case "scene3_paper_to_office":
                            // play_reverse makes the wakeup sound play only the first time the
                            // paper is put down.
                            if (play_reverse == false)
                            {
                                sounds[1].Play();
                                play_reverse = true;
                            }
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // to_paper10 down to 1, after which the office pan starts at 17.
                            for (int i = 68; i > 58; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_read_board":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 69; i < 75; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_wait_board":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            // The view rests on board6 until A.
                            camera_shots.Add(74);
                            this.options.Add(new option("A", 0, 1, "scene3_board_to_office", "scene3_office_pan"));
                            break;
                        case "scene3_board_to_office":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // board6 down to 1, after which the office pan starts at 32.
                            for (int i = 74; i > 68; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_sit":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // sit_1 to 11. The shot ends in scene3_wait_sit through final_target.
                            for (int i = 75; i < 86; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_wait_sit":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(85);
                            // A opens the laptop, and the opening animation ends in scene3_end.
                            this.options.Add(new option("A", 0, 1, "scene3_open_laptop", "scene3_end"));
                            break;
                        case "scene3_open_laptop":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // open_1 to 6, followed by the laptop screen, computer_base, in
                            // scene3_end.
                            for (int i = 86; i < 92; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene3_end":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(92);
                            // Both fields point to game_end, which scene 2 watches for in order to
                            // load the mini-game.
                            this.options.Add(new option("A", 0, 1, "game_end", "game_end"));
                            break;
                        case "game_end":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // This shot is only built after the option has already triggered the
                            // scene 3 load. It is built on the first play tick of the mini-game,
                            // where camera_shots is not read.
                            camera_shots.Add(92);
                            break;
                        case "scene4_computer":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            // A single still of the laptop, so scene 4 opens without an animation.
                            camera_index = 0;
                            camera_shots.Add(70);
                            speed = 0.75f;
                            this.options.Add(new option("A", 0, 1, "scene4_to_office_pan", "scene4_office_pan"));
                            break;
                        case "scene4_to_office_pan":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // 69 down to 53 plays open_6 back to sit_1: the laptop closes and the
                            // player stands up.
                            for (int i = 69; i > 52; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_office_pan":
                            can_move = true;
                            circle = true;
                            left_right = true;
                            // The default start index 25 applies when arriving from
                            // scene4_to_office_pan. The checks below override it for the other
                            // ways in.
                            camera_index = 25;
                            // In scene 4 the office frames are 0 to 36, but the indices match
                            // scene 2's pan, so 17 still faces the paper and 32 the board.
                            for (int i = 0; i < 37; i++)
                            {
                                camera_shots.Add(i);
                            }
                            if (old_camera == "scene4_paper_to_office")
                            {
                                camera_index = 17;
                            }
                            if (old_camera == "scene4_board_to_office")
                            {
                                camera_index = 32;
                            }
                            // old_camera equals this pan only after undoing the walk to the door,
                            // which restarts at 8, inside the door range of 7 to 9.
                            if (old_camera == "scene4_office_pan")
                            {
                                camera_index = 8;
                            }
                            // Unlike the scene 2 office, no sit option is offered here.
                            this.options.Add(new option("Forward", 7, 9, "scene4_office_to_scare", "scene4_scare"));
                            this.options.Add(new option("A", 16, 19, "scene4_read_paper", "scene4_wait_paper"));
                            this.options.Add(new option("A", 31, 34, "scene4_read_board", "scene4_wait_board"));
                            break;
                        case "scene4_read_paper":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // to_paper1 to 10 sit at 37 to 46 in scene 4.
                            for (int i = 37; i < 47; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_wait_paper":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(46);
                            this.options.Add(new option("A", 0, 1, "scene4_paper_to_office", "scene4_office_pan"));
                            break;
                        case "scene4_paper_to_office":
                            if (play_reverse == false)
                            {
                                // wakeup is sounds[0] in scene 4.
                                sounds[0].Play();
                                play_reverse = true;
                            }
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 46; i > 36; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_read_board":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 47; i < 53; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_wait_board":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(52);
                            this.options.Add(new option("A", 0, 1, "scene4_board_to_office", "scene4_office_pan"));
                            break;
                        case "scene4_board_to_office":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 52; i > 46; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_office_to_scare":
                            can_move = true;
                            left_right = false;
                            circle = false;
                            camera_index = 0;
                            // scene3 door_scare1 to 6, walked with the Y axis. Pushing past the
                            // end enters scene4_scare.
                            for (int i = 71; i < 77; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_scare":
                            can_move = false;
                            left_right = false;
                            circle = false;
                            camera_index = 0;
                            // final_target is set here because no option leads into this shot.
                            final_target = "scene4_uphall_pan";
                            // into_hall2 to 7 take indices 0 to 5 and into_hall14 index 6. The ten
                            // held copies then take 7 to 16, the range where the slam cue can
                            // fire.
                            for (int i = 196; i < 203; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 0; i < 10; i++)
                            {
                                camera_shots.Add(202);
                            }
                            break;
                        case "scene4_uphall_pan":
                            can_move = true;
                            circle = true;
                            left_right = true;
                            // 6 is texture 135 (uphall_pan8) in this list of 66 frames, which
                            // starts at uphall_pan2.
                            camera_index = 6;
                            // The 66 frames wrap, since circle is true, and the indices run from 0
                            // to 65.
                            for (int i = 129; i < 195; i++)
                            {
                                camera_shots.Add(i);
                            }
                            if (old_camera == "scene4_note_to_hall")
                            {
                                // 54 lies inside the note range of 51 to 55, so the view returns
                                // facing the note.
                                camera_index = 54;
                            }
                            this.options.Add(new option("A", 51, 55, "scene4_read_note", "scene4_wait_note"));
                            // After the note has been read, the door at 60-62 leads to the
                            // right_door ending. Every other door, and this one before the note,
                            // leads to the wolf.
                            if (reveal_door == false)
                            {
                                // Before the note has been read, this door behaves like all the
                                // others.
                                this.options.Add(new option("A", 60, 62, "scene4_open_door", "scene4_hall_to_wolf"));
                            }
                            else
                            {
                                this.options.Add(new option("A", 60, 62, "scene4_right_door", "scene4_right_door"));
                            }
                            // Each of these ranges is a door. None of them overlap, so at most one
                            // option matches any camera_index.
                            this.options.Add(new option("A", 2, 5, "scene4_open_door", "scene4_hall_to_wolf"));
                            this.options.Add(new option("A", 10, 12, "scene4_open_door", "scene4_hall_to_wolf"));
                            this.options.Add(new option("A", 18, 21, "scene4_open_door", "scene4_hall_to_wolf"));
                            this.options.Add(new option("A", 28, 31, "scene4_open_door", "scene4_hall_to_wolf"));
                            this.options.Add(new option("A", 37, 42, "scene4_open_door", "scene4_hall_to_wolf"));
                            break;
                        case "scene4_open_door":
                            can_move = false;
                            left_right = false;
                            circle = false;
                            camera_index = 0;
                            // open_door1 to 7, then the wolf through final_target.
                            for (int i = 85; i < 92; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_hall_to_wolf":
                            // monster_roar is sounds[1] in scene 4, and it plays on the tick the
                            // shot is built.
                            sounds[1].Play();
                            can_move = false;
                            left_right = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 77; i < 85; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_read_note":
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            // see_note9 down to 1 picks up the note, and its wait shot rests on
                            // 119.
                            for (int i = 127; i > 118; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_wait_note":
                            left_right = false;
                            can_move = true;
                            circle = false;
                            camera_index = 0;
                            camera_shots.Add(119);
                            this.options.Add(new option("A", 0, 1, "scene4_note_to_hall", "scene4_uphall_pan"));
                            break;
                        case "scene4_note_to_hall":
                            if (play_reverse == false)
                            {
                                sounds[0].Play();
                                play_reverse = true;
                            }
                            // reveal_door is set when the put-down starts, before the pan is
                            // rebuilt, so the rebuilt pan already offers the right_door option at
                            // 60 to 62.
                            reveal_door = true;
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 119; i < 127; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene4_right_door":
                            left_right = false;
                            can_move = false;
                            circle = false;
                            camera_index = 0;
                            for (int i = 92; i < 109; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 0; i < 5; i++)
                            {
                                camera_shots.Add(109);
                            }
                            for (int i = 109; i < 119; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 0; i < 5; i++)
                            {
                                camera_shots.Add(109);
                            }
                            break;
                        case "scene5_into_attic":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            old_camera = "scene5_into_attic";
                            final_target = "scene5_attic_pan";
                            for (int i = 0; i < 25; i++)
                            {
                                camera_shots.Add(i);
                            }
                            speed = 0.75f;
                            break;
                        case "scene5_attic_pan":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            // 3 is texture 26 (attic_pan2) in a list of attic_pan5 down to 1
                            // followed by attic_pan6 to 12.
                            camera_index = 3;
                            for (int i = 29; i > 24; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 30; i < 37; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // Only the phone, at 0 to 1 (textures 29 and 28), is offered in this
                            // first pan.
                            this.options.Add(new option("A", 0, 1, "scene5_to_phone", "scene5_phone_wait"));
                            break;
                        case "scene5_to_phone":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            // doctor (sounds[0]) starts on the tick the shot is built.
                            sounds[0].Play();
                            for (int i = 117; i < 127; i++)
                            {
                                camera_shots.Add(i);
                            }
                            // These 250 copies of the last frame hold it while the doctor sound
                            // plays, before the scene moves on.
                            for (int i = 0; i < 250; i++)
                            {
                                camera_shots.Add(126);
                            }
                            break;
                        case "scene5_phone_wait":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(126);
                            // A turns from the phone back to the attic, where the knife becomes a
                            // second choice.
                            this.options.Add(new option("A", 0, 1, "scene5_to_choice", "scene5_choice_pan"));
                            break;
                        case "scene5_to_choice":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 126; i > 116; i--)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_choice_pan":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            // 4 is texture 25 (attic_pan1). A at 11 to 12 (textures 35 and 36)
                            // takes the knife, and A at 0 to 1 takes the phone.
                            camera_index = 4;
                            for (int i = 29; i > 24; i--)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 30; i < 37; i++)
                            {
                                camera_shots.Add(i);
                            }
                            this.options.Add(new option("A", 11, 12, "scene5_knife_to_A", "scene5_knife_A"));
                            this.options.Add(new option("A", 0, 1, "scene5_phone_start_to_A", "scene5_phone_A"));
                            break;
                        case "scene5_phone_start_to_A":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            // end_phone1 to 14 (37 to 50).
                            for (int i = 37; i < 51; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_phone_A":
                            // Rumble runs through the whole phone sequence and stops in both phone
                            // ending shots.
                            GamePad.SetVibration(thePlayer, 1f, 1f);
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(50);
                            // Each phone step is an A press that plays a two-frame transition and
                            // then waits on its last frame, moving one end_phone frame at a time
                            // from 50 to 54.
                            this.options.Add(new option("A", 0, 1, "scene5_phone_A_B", "scene5_phone_B"));
                            break;
                        case "scene5_phone_A_B":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 50; i < 52; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_phone_B":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(51);
                            this.options.Add(new option("A", 0, 1, "scene5_phone_B_C", "scene5_phone_C"));
                            break;
                        case "scene5_phone_B_C":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 51; i < 53; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_phone_C":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(52);
                            this.options.Add(new option("A", 0, 1, "scene5_phone_C_D", "scene5_phone_D"));
                            break;
                        case "scene5_phone_C_D":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 52; i < 54; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_phone_D":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(53);
                            this.options.Add(new option("A", 0, 1, "scene5_phone_D_E", "scene5_phone_E"));
                            break;
                        case "scene5_phone_D_E":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 53; i < 55; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_phone_E":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(54);
                            this.options.Add(new option("A", 0, 1, "scene5_phone_end", "scene5_phone_ending"));
                            break;
                        case "scene5_phone_end":
                            GamePad.SetVibration(thePlayer, 0f, 0f);
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            // end_phone18 to 26 (54 to 62), then 100 copies of 126, so index 9 is
                            // the first copy.
                            for (int i = 54; i < 63; i++)
                            {
                                camera_shots.Add(i);
                            }
                            for (int i = 0; i < 100; i++)
                            {
                                camera_shots.Add(126);
                            }
                            break;
                        case "scene5_phone_ending":
                            GamePad.SetVibration(thePlayer, 0f, 0f);
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(126);
                            // This option loops back to the ending. Pressing A here ends the game
                            // through the game_over check.
                            this.options.Add(new option("A", 0, 1, "scene5_phone_end", "scene5_phone_ending"));
                            break;
                        case "scene5_knife_to_A":
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            // grab_knife1 to 23 (64 to 86), ending on the frame that
                            // scene5_knife_A rests on.
                            for (int i = 64; i < 87; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_knife_A":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(86);
                            this.options.Add(new option("A", 0, 1, "scene5_A_to_B", "scene5_knife_B"));
                            break;
                        case "scene5_A_to_B":
                            // surprise (sounds[1]) plays at each of the two knife steps.
                            sounds[1].Play();
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            for (int i = 87; i < 95; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_knife_B":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(94);
                            this.options.Add(new option("A", 0, 1, "scene5_B_to_dead", "scene5_dead"));
                            break;
                        case "scene5_B_to_dead":
                            sounds[1].Play();
                            can_move = false;
                            circle = false;
                            left_right = false;
                            camera_index = 0;
                            // grab_knife32 to 53 (95 to 116). The last frame is where scene5_dead
                            // rests.
                            for (int i = 95; i < 117; i++)
                            {
                                camera_shots.Add(i);
                            }
                            break;
                        case "scene5_dead":
                            can_move = true;
                            circle = false;
                            left_right = true;
                            camera_index = 0;
                            camera_shots.Add(116);
                            // The death shot replays itself on A in the same way and also ends the
                            // game.
                            this.options.Add(new option("A", 0, 1, "scene5_B_to_dead", "scene5_dead"));
                            break;
                    }
                    // change_camera is cleared even in scene 3, where a pending shot is built once
                    // but its camera_shots are never read.
                    change_camera = false;
                }

                // current is polled once per play tick, so every input check below sees the same
                // pad state within one tick.
                current = GamePad.GetState(thePlayer);

                // Scene 3 skips all shot input; its own input is handled in the mini-game block.
                if (current_scene != 3)
                {
                    if (can_move == true)
                    {
                        if (circle == false)
                        {
                            if (left_right == true)
                            {
                                // The stick must pass plus or minus 0.24 to count. time_between
                                // builds up by speed each tick, and one frame is stepped when it
                                // crosses 0 or max_between. It is then reset to the midpoint, so
                                // the next step in either direction needs the same amount of hold.
                                // A larger speed pans faster.
                                if (current.ThumbSticks.Left.X <= -0.24f)
                                {
                                    // Worked example: each step resets time_between to max_between
                                    // / 2, so the next step needs max_between / 2 divided by speed
                                    // ticks of holding. At speed 0.5 that is twice as many ticks
                                    // as at speed 1.
                                    time_between -= speed;
                                    if (time_between <= 0f)
                                    {
                                        time_between = max_between / 2f;
                                        // In a plain pan the ends stop the view. At index 0 the
                                        // timer still resets, but camera_index stays where it is.
                                        if (camera_index > 0)
                                        {
                                            camera_index -= 1;
                                        }
                                    }
                                }
                                if (current.ThumbSticks.Left.X >= 0.24f)
                                {
                                    time_between += speed;
                                    if (time_between >= max_between)
                                    {
                                        time_between = max_between / 2f;
                                        // Count - 1 is the last valid index, and a pan never moves
                                        // past it.
                                        if (camera_index < camera_shots.Count - 1)
                                        {
                                            camera_index += 1;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // In a walk-through shot, which is not a pan, the stick's Y axis
                                // scrubs frames. Pulling back at frame 0 returns to old_camera.
                                // Because final_target is left unchanged, the pan being returned
                                // to sees old_camera == itself together with its original
                                // final_target, and resumes at the frame where the walk began.
                                if (current.ThumbSticks.Left.Y <= -0.24f)
                                {
                                    time_between -= speed;
                                    if (time_between <= 0f)
                                    {
                                        time_between = max_between / 2f;
                                        if (camera_index > 0)
                                        {
                                            camera_index -= 1;
                                        }
                                        else
                                        {
                                            // camera_index is left at 0. The pan being returned to
                                            // sets its own start index when it is rebuilt.
                                            change_camera = true;
                                            my_camera = old_camera;
                                        }
                                    }
                                }
                                if (current.ThumbSticks.Left.Y >= 0.24f)
                                {
                                    time_between += speed;
                                    if (time_between >= max_between)
                                    {
                                        time_between = max_between / 2f;
                                        if (camera_index < camera_shots.Count - 1)
                                        {
                                            camera_index += 1;
                                        }
                                        else
                                        {
                                            // Pushing past the last frame of a walk-through enters
                                            // final_target, the pan chosen by the option that
                                            // started the walk.
                                            change_camera = true;
                                            // The walk's final_target was set by the Forward
                                            // option that began it.
                                            my_camera = final_target;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //Does a circular rotation
                            if (current.ThumbSticks.Left.X <= -0.24f)
                            {
                                time_between -= speed;
                                if (time_between <= 0f)
                                {
                                    time_between = max_between / 2f;
                                    camera_index--;
                                    if (camera_index < 0)
                                    {
                                        // Worked example for the 37-frame office pan: a left step
                                        // from 0 gives -1, which becomes 36.
                                        camera_index = camera_shots.Count - 1;
                                    }
                                }
                            }
                            if (current.ThumbSticks.Left.X >= 0.24f)
                            {
                                time_between += speed;
                                if (time_between >= max_between)
                                {
                                    time_between = max_between / 2f;
                                    camera_index++;
                                    if (camera_index > camera_shots.Count - 1)
                                    {
                                        // A right step from the last index returns to 0.
                                        camera_index = 0;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        // Scripted shots advance on their own at the same rate. When camera_index
                        // passes the end, my_camera becomes final_target, so every scripted shot
                        // relies on final_target having been set by the option or the shot that
                        // led to it.
                        time_between += speed;
                        // Unlike the pans, the scripted advance needs no input. camera_index can
                        // reach Count here, one past the end, for the tick in which the new shot
                        // is pending.
                        if (time_between >= max_between)
                        {
                            time_between = max_between / 2f;
                            camera_index++;
                            if (camera_index > camera_shots.Count - 1)
                            {
                                change_camera = true;
                                my_camera = final_target;
                            }
                        }
                    }

                    // The options are checked against the camera_index from the current tick,
                    // after the stick handling. A shot whose can_move is false can still offer
                    // options, as scene2_wait_computer does.
                    foreach (option item in this.options)
                    {
                        // Both ends are inclusive, so a range such as 0 to 1 still matches while a
                        // one-frame shot's index has briefly advanced to 1.
                        if (camera_index >= item.left_side && camera_index <= item.right_side)
                        {
                            // For A options, old_camera is assigned after my_camera, so it ends up
                            // equal to the target shot. Destination shots test for exactly that
                            // name, for example old_camera == "scene2_computer_to_dining" in
                            // scene2_dining_pan.
                            if (item.button_press == "A" && current.Buttons.A == ButtonState.Pressed && old.Buttons.A == ButtonState.Released)
                            {
                                // Pressing A in either final waiting shot ends the run. The
                                // game_over branch then waits for a fresh A press and reloads
                                // scene 0.
                                if (my_camera == "scene5_phone_ending" || my_camera == "scene5_dead")
                                {
                                    game_over = true;
                                }
                                // If two A options matched on the same tick, each would overwrite
                                // my_camera and final_target in turn, and the later one in the
                                // list would win.
                                change_camera = true;
                                my_camera = item.target_camera;
                                final_target = item.final_target;
                                old_camera = my_camera;
                            }
                            // A Forward option fires by holding the stick up long enough for
                            // time_between to reach max_between. Here old_camera is the pan being
                            // left and final_target the pan being entered. The destination pans
                            // use that pair to choose the frame to start on.
                            if (item.button_press == "Forward" && current.ThumbSticks.Left.Y > 0.24f)
                            {
                                // In a pan the stick code never reads Y, so holding the stick
                                // straight up adds to time_between only here. A diagonal push also
                                // adds through the X pan code.
                                time_between += speed;
                                if (time_between >= max_between)
                                {
                                    time_between = max_between / 2f;
                                    change_camera = true;
                                    old_camera = my_camera;
                                    my_camera = item.target_camera;
                                    final_target = item.final_target;
                                }
                            }
                        }
                    }
                }

                // The shot cues and scene changes below are skipped in scene 3 as well. All of
                // that scene's per-tick logic is in the else branch.
                if (current_scene != 3)
                {
                    if (change_camera == false)
                    {
                        // This guard matters. When a scripted shot runs past its last frame,
                        // camera_index is Count and change_camera is set. Reading camera_shots at
                        // that index would throw, so looking_at keeps its last value until the new
                        // shot is built next tick.
                        looking_at = camera_shots[camera_index];
                    }
                    if (current_scene == 0)
                    {
                        // scene0_C spans 29 frames (96-108, then 80-95). Once the paper has been
                        // read, reaching index 22 switches to the next shot.
                        if (my_camera == "scene0_C" && read_paper == true && camera_index == 22)
                        {
                            // scene0_D is rebuilt at its start index 23 on the next tick.
                            change_camera = true;
                            my_camera = "scene0_D";
                        }
                        // scene0_D and scene0_E use the same frame list. Switching at index 12 to
                        // E, which also starts at 12, keeps the picture still while the exits
                        // change. The teddy line at index 13 can only be reached in D by coming
                        // from its start index 23.
                        if (my_camera == "scene0_D" && camera_index == 12)
                        {
                            change_camera = true;
                            my_camera = "scene0_E";
                        }
                        if (my_camera == "scene0_E" && camera_index >= 23)
                        {
                            change_camera = true;
                            my_camera = "scene0_scare";
                        }
                        // The end of the scare loads scene 1. The index check uses Count - 1 and
                        // runs before the shot advances past it.
                        if (my_camera == "scene0_scare" && camera_index == camera_shots.Count - 1)
                        {
                            // change_camera is not set here. The scene 1 loader sets it and names
                            // the first shot.
                            loading = true;
                            current_scene = 1;
                        }
                        // Sound cues test for time_between == 5f. That value only occurs on
                        // particular ticks, so a cue tied to a frame fires once instead of on
                        // every tick the frame is on screen.
                        if (looking_at == 46 && time_between == 5f && (my_camera == "scene0_A_to_paper" || my_camera == "scene0_B_to_paper" || my_camera == "scene0_C_to_paper"))
                        {
                            sounds[0].Play();
                        }
                        // In the 28-frame TV sequence, indices 7, 17 and 22 are the first frame of
                        // each run (139, 59 and 140). The chh sound marks each cut.
                        if (my_camera == "scene0_B_watch_tv" && time_between == 5f && (camera_index == 7 || camera_index == 17 || camera_index == 22))
                        {
                            sounds[2].Play();
                        }
                        // Texture 30, grab_remote6, only appears in scene0_get_remote among the
                        // scene 0 shots, so this cue needs no shot name.
                        if (looking_at == 30 && time_between == 5f)
                        {
                            sounds[1].Play();
                        }
                        // This cue has no time_between check. teddy_talk_once alone stops it from
                        // repeating.
                        if (camera_index == 13 && my_camera == "scene0_D" && teddy_talk_once == false)
                        {
                            teddy_talk_once = true;
                            sounds[4].Play();
                        }
                        // Index 12 of scene0_scare is texture 66, the third frame after the ten
                        // held copies of 64.
                        if (my_camera == "scene0_scare" && camera_index == 12 && time_between == 5f)
                        {
                            sounds[5].Play();
                        }
                    }
                    if (current_scene == 1)
                    {
                        // The last frame of head_scare loads scene 2. camera_index and looking_at
                        // are reset so that the tick before the load finishes does not index the
                        // new, shorter lists.
                        if (my_camera == "head_scare" && camera_index == camera_shots.Count - 1)
                        {
                            loading = true;
                            current_scene = 2;
                            change_camera = true;
                            camera_index = 0;
                            looking_at = 0;
                        }
                        if (my_camera == "head_scare" && camera_index == 6 && time_between == 5f)
                        {
                            // Index 6 of head_scare is texture 257: five held copies of 255 take 0
                            // to 4, then 256 and 257 follow.
                            sounds[2].Play();
                        }
                        if (my_camera == "scene2_kitchen_pan")
                        {
                            // The kitchen cycles every 30 ticks and plays the slam on each wrap.
                            // While looking_at is kitchen_pan3-5 (139-141), the second half of
                            // each cycle shows the matching "B" frames 13 indices later (152-154).
                            // The first half swaps them back.
                            kitchen_timer++;
                            // kitchen_timer counts only while the kitchen pan is current. It is
                            // not reset when the kitchen is left, so a cycle resumes where it
                            // stopped.
                            if (kitchen_timer >= 30)
                            {
                                sounds[3].Play();
                                kitchen_timer = 0;
                            }
                            if (looking_at >= 139 && looking_at <= 141)
                            {
                                if (kitchen_timer >= 15)
                                {
                                    // Worked example: looking_at 140 (kitchen_pan4) with
                                    // kitchen_timer at 20 becomes 153, kitchen_pan4B.
                                    looking_at += 13;
                                }
                            }
                            if (looking_at >= 152 && looking_at <= 154)
                            {
                                if (kitchen_timer < 15)
                                {
                                    // looking_at is normally reloaded from camera_shots earlier in
                                    // the tick, so this swap back only matters on ticks where that
                                    // reload was skipped.
                                    looking_at -= 13;
                                }
                            }
                        }
                    }
                    if (current_scene == 2)
                    {
                        // The office scare sets loading but leaves current_scene at 2, so scene 2
                        // reloads from the wake-up.
                        if (my_camera == "scene3_scare" && camera_index == camera_shots.Count - 1 && can_move == false)
                        {
                            // current_scene stays 2 and change_camera is not set here. The scene 2
                            // loader sets scene3_wake_up and change_camera itself.
                            loading = true;
                        }
                        // game_end starts the camera mini-game. Scene 3 sets no my_camera and
                        // skips all the shot logic above.
                        if (my_camera == "game_end")
                        {
                            loading = true;
                            current_scene = 3;
                            looking_at = 0;
                        }
                    }
                    if (current_scene == 4)
                    {
                        // The wolf ending reloads scene 4 from the computer shot.
                        if (my_camera == "scene4_hall_to_wolf" && camera_index == camera_shots.Count - 1 && can_move == false)
                        {
                            // Like the office scare, this reloads the current scene, and the scene
                            // 4 loader returns the player to scene4_computer.
                            loading = true;
                        }
                        if (my_camera == "scene4_scare" && camera_index >= camera_shots.Count - 10 && time_between == 5f && can_move == false)
                        {
                            // sounds[2] is slam in scene 4. The check covers the ten held copies
                            // of into_hall14 at the end of the shot.
                            sounds[2].Play();
                        }
                        // right_door is 37 frames long: 17 open frames, 5 holds, 10 frames, then 5
                        // holds. Index 21 is the last of the first hold.
                        if (my_camera == "scene4_right_door" && camera_index == 21 && time_between == 5f && can_move == false)
                        {
                            // sounds[3] is surprise in scene 4.
                            sounds[3].Play();
                        }
                        // Here the switch to scene 5 waits for time_between to be at least 8 on
                        // the last frame. Otherwise the auto-advance would move past the end first
                        // and go to final_target.
                        if (my_camera == "scene4_right_door" && camera_index == camera_shots.Count - 1 && can_move == false && time_between >= 8f)
                        {
                            change_camera = true;
                            current_scene = 5;
                            loading = true;
                        }
                    }
                    // Index 9 of scene5_phone_end is the first of its 100 hold frames after the 9
                    // end_phone frames.
                    if (my_camera == "scene5_phone_end" && time_between == 5f && camera_index == 9 && can_move == false)
                    {
                        // sounds[2] is call_doctor in scene 5.
                        sounds[2].Play();
                    }
                }
                else
                {
                    // new_level plays the intro sound for one tick and holds off the creature
                    // logic below for that tick.
                    if (new_level == true)
                    {
                        // new_level is only ever cleared in this method, never set to true.
                        sounds[0].Play();
                        new_level = false;
                    }
                    else if (dead == true)
                    {
                        // After a death, the game waits max_between_levels ticks. It then restores
                        // the same starting values used when scene 3 loads, so the mini-game
                        // restarts without reloading content.
                        between_levels--;
                        // Worked example: between_levels counts down from max_between_levels, so
                        // the respawn happens max_between_levels ticks after the death, on the
                        // tick it reaches 0.
                        if (between_levels <= 0)
                        {
                            on_computer = true;
                            hallway = 0;
                            between_levels = max_between_levels;
                            game_timer = max_game_timer - 1550;
                            dead = false;
                            spider_timer = max_e_timer;
                            bear_timer = max_e_timer;
                            spider = -1;
                            bear = -1;
                            fail_time = 0;
                            dead_man = false;
                            looking_at = 0;
                            doomed = 0;
                            yellow_bear = 0;
                        }
                    }
                    else
                    {
                        // The respawn after a death sets game_timer back to its start value, so a
                        // death restarts the whole countdown.
                        game_timer--;
                        // Surviving means the timer runs out while no creature has got to the
                        // player. If doomed is non-zero, the timer keeps going negative and the
                        // scene does not advance.
                        if (game_timer <= 0 && doomed == 0)
                        {
                            // The tick that ends the level still runs the creature block below.
                            // The loader takes over from the next tick.
                            loading = true;
                            current_scene = 4;
                            looking_at = 0;
                        }
                        // Death plays only once the turn toward the hallway reaches frame 40 while
                        // doomed is non-zero. Looking at 40 stops the doomed counter and the
                        // hallway steps below, so the scare frames take over. The tick the player
                        // survives skips both, so the hallway turn can't move scene 4's frame 0.
                        else if (looking_at == 40 && doomed > 0)
                        {
                            fail_time++;
                            // The first fail tick chooses the jump-scare. For the spider:
                            // show_fail 49 is spider_scare1, with 48 ticks at one frame per 6
                            // ticks, reaching frame 57. For the bear: show_fail 44 is blue_scare1,
                            // with 29 ticks giving 4 steps, reaching 48 (blue_scare5). These
                            // indices depend on the scene 3 load order.
                            if (fail_time == 1)
                            {
                                // monster_roar is sounds[4] in scene 3.
                                sounds[4].Play();
                                if (spider == 0)
                                {
                                    max_fail_time = 48;
                                    show_fail = 49;
                                }
                                if (bear == 0)
                                {
                                    max_fail_time = 29;
                                    show_fail = 44;
                                }
                            }
                            // show_fail advances on every sixth fail tick, counting from the
                            // choice made at tick 1.
                            if (fail_time % 6 == 0)
                            {
                                show_fail++;
                            }
                            if (fail_time >= max_fail_time)
                            {
                                // dead hands the following ticks to the between_levels countdown.
                                dead = true;
                            }
                        }
                        else
                        {
                            // Once doomed is set, it counts up every tick. When it reaches
                            // max_doomed, the player is pulled off the computer into the hallway
                            // turn, which leads to frame 40 and the fail sequence above.
                            if (doomed > 0)
                            {
                                doomed++;
                                if (doomed >= max_doomed)
                                {
                                    // If the player is already in the hallway, this does nothing,
                                    // and the turn in progress still reaches 40. Turning back from
                                    // 41 with A also passes 40, so a doomed player reaches the
                                    // fail sequence from either direction. Nothing here lowers
                                    // doomed; only the respawn and the scene 3 loader set it back
                                    // to 0.
                                    if (on_computer == true)
                                    {
                                        on_computer = false;
                                        hallway = 1;
                                        looking_at = 22;
                                    }
                                }
                            }
                            if (on_computer == true)
                            {
                                if (static_time == 0)
                                {
                                    // The stick is edge-detected against the previous tick, so one
                                    // push moves exactly one room. The moves follow a 2x3 map: 1 2
                                    // on top, 3 4 5 in the middle, 6 under 4. Each switch starts
                                    // static_time, which blocks further switches until it counts
                                    // down to 0.
                                    if (current.ThumbSticks.Left.X <= -0.24f && old.ThumbSticks.Left.X > -0.24f)
                                    {
                                        // Only rooms with a neighbour to the left react. Pushing
                                        // left in room 1, 3 or 6 does nothing and starts no
                                        // static.
                                        if (room == 2)
                                        {
                                            room = 1;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 5)
                                        {
                                            room = 4;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 4)
                                        {
                                            room = 3;
                                            static_time = max_static_time;
                                        }
                                    }
                                    else if (current.ThumbSticks.Left.X >= 0.24f && old.ThumbSticks.Left.X < 0.24f)
                                    {
                                        // Because the four checks are chained with else-if, a
                                        // diagonal push that crosses both thresholds on one tick
                                        // only counts its X part.
                                        if (room == 1)
                                        {
                                            room = 2;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 3)
                                        {
                                            room = 4;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 4)
                                        {
                                            room = 5;
                                            static_time = max_static_time;
                                        }
                                    }
                                    else if (current.ThumbSticks.Left.Y <= -0.24f && old.ThumbSticks.Left.Y > -0.24f)
                                    {
                                        if (room == 1)
                                        {
                                            room = 3;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 2)
                                        {
                                            room = 5;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 4)
                                        {
                                            room = 6;
                                            static_time = max_static_time;
                                        }
                                    }
                                    else if (current.ThumbSticks.Left.Y >= 0.24f && old.ThumbSticks.Left.Y < 0.24f)
                                    {
                                        if (room == 3)
                                        {
                                            room = 1;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 5)
                                        {
                                            room = 2;
                                            static_time = max_static_time;
                                        }
                                        else if (room == 6)
                                        {
                                            room = 4;
                                            static_time = max_static_time;
                                        }
                                    }
                                }
                                else
                                {
                                    // The static sound plays only on the first tick of a static
                                    // burst, while static_time still equals max_static_time.
                                    if (static_time == max_static_time)
                                    {
                                        // sounds[1] is chh in scene 3. Creature moves and spawns
                                        // also start bursts, and static_time only counts down here
                                        // at the computer, so a burst started while the player is
                                        // in the hallway waits at max_static_time and sounds when
                                        // they return.
                                        sounds[1].Play();
                                    }
                                    static_time--;
                                }
                                // looking_at 0 marks "at the computer" for the score decay and the
                                // fail check. The feed image is chosen separately through
                                // on_screen.
                                looking_at = 0;
                                // The texture indices follow the scene 3 load order: 0
                                // computer_base, 1 map, then an empty, bear and spider image for
                                // each room in the listed order. Bathroom is 2-4, bedroom 5-7,
                                // dining 8-10, family 11-13, kitchen 14-16 and stairs 17-19. So
                                // room 1 is bedroom, 2 is dining, 3 is bathroom, 4 is stairs, 5 is
                                // kitchen and 6 is family. The position values place the marker on
                                // the map.
                                switch (room)
                                {
                                    case 1:
                                        // on_screen is chosen again on every tick at the computer.
                                        // The creature block runs after this, so a creature
                                        // entering or leaving the watched room changes the image
                                        // on the next tick.
                                        on_screen = all_level_textures[5];
                                        // position places the map marker. The values lay out the
                                        // map with x at 10, 60 and 110 for the columns and y at
                                        // 18, 48 and 73 for the rows.
                                        position = new Vector2(10f, 18f);
                                        // The spider check comes last, but both creatures are
                                        // never in one room, so at most one override applies.
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[6];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[7];
                                        }
                                        break;
                                    case 2:
                                        on_screen = all_level_textures[8];
                                        position = new Vector2(110f, 18f);
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[9];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[10];
                                        }
                                        break;
                                    case 3:
                                        on_screen = all_level_textures[2];
                                        position = new Vector2(10f, 48f);
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[3];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[4];
                                        }
                                        break;
                                    case 4:
                                        position = new Vector2(60f, 48f);
                                        on_screen = all_level_textures[17];
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[18];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[19];
                                        }
                                        break;
                                    case 5:
                                        position = new Vector2(110f, 48f);
                                        on_screen = all_level_textures[14];
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[15];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[16];
                                        }
                                        break;
                                    case 6:
                                        position = new Vector2(60f, 73f);
                                        on_screen = all_level_textures[11];
                                        if (bear == room)
                                        {
                                            on_screen = all_level_textures[12];
                                        }
                                        if (spider == room)
                                        {
                                            on_screen = all_level_textures[13];
                                        }
                                        break;
                                }
                                // A leaves the computer at any static_time. The turn then advances
                                // in the hallway branch from the next tick.
                                if (yellow_bear < max_yellow_bear && current.Buttons.A == ButtonState.Pressed && old.Buttons.A == ButtonState.Released)
                                {
                                    on_computer = false;
                                    hallway = 1;
                                    looking_at = 22;
                                }
                            }
                            else
                            {
                                // This is the turn from the computer toward the hallway.
                                // looking_at starts at 22 (turn_1). It goes up by one every 4
                                // ticks for hallway values 4 through 76, which is 19 steps, and
                                // ends at 41 (turn_20) when hallway reaches 78.
                                if (hallway >= 1 && hallway < 78)
                                {
                                    hallway++;
                                    if (hallway % 4 == 0)
                                    {
                                        looking_at++;
                                    }
                                }
                                // This is the reverse turn. The 19 decrements at hallway values 84
                                // through 156 take looking_at from 41 back to 22, and hallway 156
                                // then hands control back to the computer.
                                if (hallway >= 80 && hallway < 156)
                                {
                                    hallway++;
                                    if (hallway % 4 == 0)
                                    {
                                        looking_at--;
                                    }
                                }
                                // The hallway holds at 78 until A is pressed. Facing a creature at
                                // 0 here drives it away. surprise_timer plays the surprise sound
                                // on its first tick and the scamper sound at 1. At 0, the creature
                                // is sent back to -1 so it respawns in a random room.
                                if (hallway == 78 && yellow_bear < max_yellow_bear)
                                {
                                    // Both creatures share surprise_timer. They can't both be at
                                    // 0, so only one of these two blocks runs on any tick.
                                    if (bear == 0)
                                    {
                                        if (surprise_timer == max_surprise_timer)
                                        {
                                            sounds[2].Play();
                                        }
                                        // Worked example: facing the bear for max_surprise_timer
                                        // ticks plays surprise on the first tick and scamper when
                                        // the timer reaches 1. At 0 the bear is sent to -1 and
                                        // both of its timers are refilled.
                                        surprise_timer--;
                                        if (surprise_timer == 0)
                                        {
                                            surprise_timer = max_surprise_timer;
                                            bear = -1;
                                            // bear_timer is refilled, so a respawned bear waits a
                                            // full max_e_timer before it moves again.
                                            bear_timer = max_e_timer;
                                        }
                                        if (surprise_timer == 1)
                                        {
                                            sounds[3].Play();
                                        }
                                    }
                                    if (spider == 0)
                                    {
                                        if (surprise_timer == max_surprise_timer)
                                        {
                                            sounds[2].Play();
                                        }
                                        surprise_timer--;
                                        if (surprise_timer == 0)
                                        {
                                            surprise_timer = max_surprise_timer;
                                            spider = -1;
                                            spider_timer = max_e_timer;
                                        }
                                        if (surprise_timer == 1)
                                        {
                                            sounds[3].Play();
                                        }
                                    }
                                    // A sends the view back toward the computer. The check for
                                    // being below the score limit keeps the forced stay described
                                    // above.
                                    if (yellow_bear < max_yellow_bear && current.Buttons.A == ButtonState.Pressed && old.Buttons.A == ButtonState.Released)
                                    {
                                        // hallway 80 starts the reverse turn from 41. A only works
                                        // while hallway is 78, the fully turned position.
                                        hallway = 80;
                                        looking_at = 41;
                                    }
                                }
                                if (hallway == 156)
                                {
                                    // hallway 0 with on_computer true puts the next tick back into
                                    // the feed-switching branch.
                                    hallway = 0;
                                    on_computer = true;
                                }
                            }
                        }
                    }

                    // The creatures only run once game_timer has dropped below its starting value
                    // of max_game_timer - 1550. Scene 3 loading and the respawn after death both
                    // set that starting value, so there is one idle tick after each. A new Random
                    // is built every tick this block runs.
                    if (game_timer < max_game_timer - 1550 && dead == false && new_level == false)
                    {
                        Random random = new Random();
                        if (bear == -1)
                        {
                            // A creature at -1 has no room. It is placed in a random room from 1
                            // to 6 (Next's upper bound is exclusive) and redrawn until it differs
                            // from the other creature's room. If the other creature is already in
                            // room 1 through 6, this loop always ends.
                            while (bear == -1)
                            {
                                bear = random.Next(1, 7);
                                if (bear == spider)
                                {
                                    bear = -1;
                                }
                            }
                            // If a creature appears in the room the player is watching, the feed
                            // breaks into static.
                            if (bear == room)
                            {
                                // A creature spawning into the watched room starts static, the
                                // same way a move into it does.
                                static_time = max_static_time;
                            }
                        }
                        if (spider == -1)
                        {
                            while (spider == -1)
                            {
                                // The spider is drawn after the bear, so when both are at -1 the
                                // spider's loop avoids the bear's new room.
                                spider = random.Next(1, 7);
                                if (spider == bear)
                                {
                                    spider = -1;
                                }
                            }
                            if (spider == room)
                            {
                                static_time = max_static_time;
                            }
                        }
                        // The score only rises while the player faces the hallway fully
                        // (looking_at 41, the last turn_ frame) and neither creature is at 0. It
                        // rises by 2 per tick. Back at the computer (looking_at 0) it falls by 1
                        // per tick, to a floor of 0. Frames in between leave it unchanged.
                        if (looking_at == 41 && bear != 0 && spider != 0)
                        {
                            // Worked example: three ticks facing the hallway with both creatures
                            // away add 6, and three ticks back at the computer then take 3 off.
                            yellow_bear += 2;
                        }
                        else if (looking_at == 0)
                        {
                            yellow_bear--;
                            if (yellow_bear <= 0)
                            {
                                yellow_bear = 0;
                            }
                        }
                        // Both timers count down on every tick this block runs, whichever way the
                        // player faces.
                        bear_timer--;
                        spider_timer--;
                        if (bear_timer <= 0)
                        {
                            bear_timer = max_e_timer;
                            // Room 0 is the spot next to the player. A creature that reaches 0 and
                            // is not faced down when its timer runs out does not move again;
                            // instead doomed starts counting. If the player is facing the hallway
                            // at that moment, the creature goes through the normal move table
                            // instead, and case 0 leaves it in place.
                            if (bear == 0 && looking_at != 41)
                            {
                                // Each time the timer runs out with the bear still at 0 and not
                                // faced, doomed gains 1 on top of its own per-tick count.
                                doomed++;
                            }
                            else
                            {
                                int pick = 0;
                                // next_room starts as the current room, so a room with no case,
                                // such as 0, keeps the creature where it is.
                                int next_room = bear;
                                // These are the room links. 1 leads to 0 or 3. 2 leads to 0 or 5.
                                // 3 leads to 1 or 4. 4 leads to 0, 3, 5 or 6. 5 leads to 2 or 4. 6
                                // only leads to 4. Each link is equally likely. The spider uses
                                // the same table below, so changing a link means changing it in
                                // both switches.
                                switch (bear)
                                {
                                    case 1:
                                        // Next(1, 3) returns 1 or 2, an even pick between the two
                                        // links.
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 3;
                                        break;
                                    case 2:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 5;
                                        break;
                                    case 3:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 1;
                                        if (pick == 2) next_room = 4;
                                        break;
                                    case 4:
                                        // Next(1, 5) returns 1 to 4, one value for each link out
                                        // of room 4.
                                        pick = random.Next(1, 5);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 3;
                                        if (pick == 3) next_room = 5;
                                        if (pick == 4) next_room = 6;
                                        break;
                                    case 5:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 2;
                                        if (pick == 2) next_room = 4;
                                        break;
                                    case 6:
                                        // Room 6 has one link, so no random draw is made.
                                        next_room = 4;
                                        break;
                                }
                                // A move into the other creature's room is dropped, and the
                                // creature waits a full max_e_timer before it tries again. Both
                                // creatures therefore never share a room. This also applies to
                                // room 0: only one creature can be at 0 at a time.
                                if (next_room != spider)
                                {
                                    // The static covers both the room being left and the room
                                    // being entered, so the player never sees the creature jump
                                    // directly between feeds.
                                    if (room == bear || room == next_room)
                                    {
                                        // Worked example: while the player watches room 4, a bear
                                        // moving from 4 to 3 starts static, and so does the same
                                        // move while watching 3. Watching 5 gives no static.
                                        static_time = max_static_time;
                                    }
                                    bear = next_room;
                                }
                            }
                        }
                        if (spider_timer <= 0)
                        {
                            spider_timer = max_e_timer;
                            if (spider == 0 && looking_at != 41)
                            {
                                doomed++;
                            }
                            else
                            {
                                int pick = 0;
                                int next_room = spider;
                                switch (spider)
                                {
                                    case 1:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 3;
                                        break;
                                    case 2:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 5;
                                        break;
                                    case 3:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 1;
                                        if (pick == 2) next_room = 4;
                                        break;
                                    case 4:
                                        pick = random.Next(1, 5);
                                        if (pick == 1) next_room = 0;
                                        if (pick == 2) next_room = 3;
                                        if (pick == 3) next_room = 5;
                                        if (pick == 4) next_room = 6;
                                        break;
                                    case 5:
                                        pick = random.Next(1, 3);
                                        if (pick == 1) next_room = 2;
                                        if (pick == 2) next_room = 4;
                                        break;
                                    case 6:
                                        next_room = 4;
                                        break;
                                }
                                // This mirrors the bear's step; the spider may not enter the
                                // bear's room.
                                if (next_room != bear)
                                {
                                    if (room == spider || room == next_room)
                                    {
                                        static_time = max_static_time;
                                    }
                                    spider = next_room;
                                }
                            }
                        }
                        // Once the score reaches max_yellow_bear, the A-press escapes at both the
                        // computer and the hallway are disabled until the score is reset here.
                        if (yellow_bear >= max_yellow_bear)
                        {
                            // The limit block only acts while the view is fully on the hallway. At
                            // any other looking_at, the score is left to the decay above.
                            if (looking_at == 41)
                            {
                                // The sound plays on the first tick at or just past the limit, and
                                // yellow_bear is then pushed to max_yellow_bear + 1. The ++ below
                                // moves it to +2, so the sound does not repeat on later ticks.
                                if (yellow_bear == max_yellow_bear || yellow_bear == max_yellow_bear + 1)
                                {
                                    sounds[5].Play();
                                    yellow_bear = max_yellow_bear + 1;
                                }
                                yellow_bear++;
                                // After 198 more ticks facing the hallway, the view is forced back
                                // toward the computer (hallway 80, looking_at 41 starts the
                                // reverse turn). The score is set to 1.5 times the limit, so A
                                // stays disabled until it decays below max_yellow_bear again.
                                if (yellow_bear == max_yellow_bear + 200)
                                {
                                    // The cast to int truncates, so an odd limit such as 25 gives
                                    // 37.
                                    yellow_bear = (int)(max_yellow_bear * 1.5f);
                                    hallway = 80;
                                    looking_at = 41;
                                }
                            }
                        }
                    }
                }
                // old is stored at the end of every update that got this far, so the edge checks
                // compare with the previous tick.
                old = current;
            }

            // base.Update runs on every tick, whichever branch ran, including the game-over,
            // controller-select and loading ticks.
            base.Update(gameTime);
        }
    }
}
