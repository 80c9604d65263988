/*
 * Renders one frame by picking a single screen from a chain of state flags: the game-over text,
 * the press-A prompt before a player is found, a loading message, the normal scene view, or scene
 * 3's special views. All drawing sits inside one Begin/End pair on spriteBatch. Draw mostly reads
 * fields that the game's update logic sets; its one write is draw_loaded on the loading screen.
 * The option class ties a button prompt to an inclusive range of camera_index values, and the
 * scene view draws that prompt.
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
    /// <summary>
    /// A button prompt that Draw shows only while camera_index lies within left_side through
    /// right_side, inclusive.
    /// </summary>
    public class option
    {
        /// <summary>
        /// Draw compares this against "A" and "Forward" only; any other string draws nothing here.
        /// </summary>
        public string button_press;
        /// <summary>
        /// The bounds are inclusive, so left 2 and right 4 show the prompt at indices 2, 3 and 4;
        /// if left is greater than right the prompt never shows.
        /// </summary>
        public int left_side;
        public int right_side;
        public string target_camera;
        public string final_target;

        /// <summary>
        /// Only copies the arguments and does not check that left is at most right.
        /// </summary>
        public option(string new_button, int left, int right, string target, string endtarget)
        {
            button_press = new_button;
            left_side = left;
            right_side = right;
            target_camera = target;
            final_target = endtarget;
        }
    }
    public partial class Game1 : Game
    {
        /// <summary>
        /// The flags are tested in priority order, so game_over overrides everything, then the
        /// missing-player prompt, then loading, then the scene views.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {
            // Anything not covered by the 800x500 backdrop stays black.
            GraphicsDevice.Clear(Color.Black);

            // Every branch below draws between this Begin and the End near the bottom, so new draw
            // calls must stay inside that span.
            spriteBatch.Begin();
            if (game_over)
            {
                spriteBatch.DrawString(font, "You chose to break the cycle.", new Vector2(200, 100), Color.OrangeRed);
                spriteBatch.DrawString(font, "Press A.", new Vector2(290, 200), Color.YellowGreen);
            }
            else if (!player_found)
            {
                spriteBatch.DrawString(font, "Really Scary", new Vector2(290, 100), Color.OrangeRed);
                spriteBatch.DrawString(font, "Press A on any controller.", new Vector2(200, 200), Color.YellowGreen);
            }

            else if (loading)
            {
                // This is the only state Draw writes, and it records that the loading frame has
                // been drawn.
                draw_loaded = true;
                spriteBatch.DrawString(font, "Loading...", new Vector2(300, 250), Color.OrangeRed);

            }
            

            else if (current_scene != 3)
            {
                // looking_at indexes all_level_textures directly, so it must be a valid index, and
                // the image is stretched to 800x500 whatever its size.
                spriteBatch.Draw(all_level_textures[looking_at], new Rectangle(0, 0, 800, 500), Color.White);

                // Arrows appear only while can_move is set, but the option prompts further down
                // are drawn either way.
                if (can_move)

                {
                    if (current_scene == 5)
                    {
                        // The fate banner appears only for this one camera name in scene 5.
                        if (my_camera == "scene5_choice_pan")
                        {
                            spriteBatch.DrawString(font, "<- CHOOSE FATE ->", new Vector2(300, 100), Color.OrangeRed);
                        }
                    }

                    // When circle is set, both side arrows are drawn at every index; otherwise
                    // each arrow depends on the position in camera_shots.
                    if (!circle)
                    {
                        // The left arrow is hidden at index 0 and the right arrow at the last
                        // index, so with 4 shots index 0 shows only the right arrow and index 3
                        // only the left.
                        if (left_right)
                        {
                            if (camera_index > 0)
                            {
                                // The source slice is 18 wide and 49 tall but the destination is
                                // 49 wide and 18 tall, so the slice is stretched to fit and not
                                // rotated.
                                spriteBatch.Draw(arrows, new Rectangle(345, 300, 49, 18), new Rectangle(0, 7, 18, 49), Color.White);
                            }
                            if (camera_index < camera_shots.Count - 1)
                            {
                                spriteBatch.Draw(arrows, new Rectangle(445, 300, 49, 18), new Rectangle(92, 7, 18, 49), Color.White);
                            }
                        }
                        else
                        {
                            // With two or fewer shots, no up or down arrows are drawn.
                            if (camera_shots.Count > 2)
                            {
                                // The bounds test is always true for any index inside
                                // camera_shots, so once there are more than two shots both the
                                // forward and back arrows show at every index. Both ways lead on:
                                // Update walks past the last frame into final_target and back
                                // past frame 0 to old_camera.
                                if (camera_index < camera_shots.Count)
                                {
                                    spriteBatch.Draw(arrows, new Rectangle(395, 250, 49, 18), new Rectangle(31, 0, 49, 18), Color.White);
                                }
                                if (camera_index > -1)
                                {
                                    spriteBatch.Draw(arrows, new Rectangle(395, 325, 49, 18), new Rectangle(31, 45, 49, 18), Color.White);
                                }
                            }
                        }
                    }


                    else
                    {
                        spriteBatch.Draw(arrows, new Rectangle(345, 300, 49, 18), new Rectangle(0, 7, 18, 49), Color.White);
                        spriteBatch.Draw(arrows, new Rectangle(445, 300, 49, 18), new Rectangle(92, 7, 18, 49), Color.White);
                    }
                }

                // Every option whose range covers camera_index draws its prompt, so overlapping
                // options draw the same glyph again at the same spot.
                foreach(option o in this.options)
                {
                    if(camera_index >= o.left_side && camera_index <= o.right_side)
                    {
                        if(o.button_press == "A")
                        {
                            // Takes the 43-pixel-wide slice starting at x 186 of the buttons sheet
                            // and draws it at the same size.
                            spriteBatch.Draw(buttons, new Rectangle(400, 300, 43, 40), new Rectangle(186, 0, 43, 40), Color.White);
                        }
                        if(o.button_press == "Forward")
                        {
                            // Uses the same slice and position as the forward arrow above, so it
                            // lands exactly on that arrow.
                            spriteBatch.Draw(arrows, new Rectangle(395, 250, 49, 18), new Rectangle(31, 0, 49, 18), Color.White);
                        }
                    }
                }
            }
            else
            {
                // A new level draws nothing, which leaves the black clear showing.
                if (new_level)
                {
                    
                }
                else if (dead)
                {
                    spriteBatch.DrawString(font, "Let's try that again...", new Vector2(150, 250), Color.OrangeRed);
                }
                else if (looking_at == 40 && doomed > 0)
                {
                    // When doomed is above 0 on view 40, the show_fail texture replaces the normal
                    // view.
                    spriteBatch.Draw(all_level_textures[show_fail], new Rectangle(0, 0, 800, 500), Color.White);
                }
                else if (on_computer)
                {
                    spriteBatch.Draw(all_level_textures[looking_at], new Rectangle(0, 0, 800, 500), Color.White);
                    // When static_time is 0 the screen area shows on_screen; otherwise texture 21
                    // fills the same rectangle.
                    if (static_time == 0)
                    {
                        spriteBatch.Draw(on_screen, new Rectangle(148, 16, 500, 332), Color.White);
                    }
                    else
                    {
                        spriteBatch.Draw(all_level_textures[21], new Rectangle(148, 16, 500, 332), Color.White);
                    }
                    spriteBatch.Draw(all_level_textures[1], new Rectangle(495, 250, 150, 100), Color.White);
                    // position offsets the half-size sprite from the corner of the inset at
                    // 495,250, so a position of (10, -5) draws it at 505,245.
                    spriteBatch.Draw(all_level_textures[20], new Rectangle(495 + (int)position.X, 250 + (int)position.Y, all_level_textures[20].Width / 2, all_level_textures[20].Height / 2), Color.White);
                    // The button hint stays up only while yellow_bear is below max_yellow_bear.
                    if(yellow_bear < max_yellow_bear)
                    {
                        spriteBatch.Draw(buttons, new Rectangle(75, 150, 43, 40), new Rectangle(186, 0, 43, 40), Color.White);
                    }
                }
                else if (looking_at != 41)
                {
                    spriteBatch.Draw(all_level_textures[looking_at], new Rectangle(0, 0, 800, 500), Color.White);
                }
                else
                {
                    // The checks run in order, so spider at 0 wins over bear at 0, and both win
                    // over the yellow_bear tests.
                    if (spider == 0)
                    {
                        spriteBatch.Draw(all_level_textures[43], new Rectangle(0, 0, 800, 500), Color.White);
                    }
                    else if(bear == 0)
                    {
                        spriteBatch.Draw(all_level_textures[42], new Rectangle(0, 0, 800, 500), Color.White);
                    }
                    else if(yellow_bear < max_yellow_bear || doomed > 0)
                    {
                        spriteBatch.Draw(all_level_textures[41], new Rectangle(0, 0, 800, 500), Color.White);
                        spriteBatch.Draw(buttons, new Rectangle(700, 150, 43, 40), new Rectangle(186, 0, 43, 40), Color.White);
                    }
                    else if ( yellow_bear > max_yellow_bear )
                    {
                        // Up to 100 above the maximum shows texture 57, and beyond that texture
                        // 58, so with a maximum of 200 a value of 250 gives 57 and 300 gives 58.
                        if(yellow_bear < max_yellow_bear + 100)
                        {
                            spriteBatch.Draw(all_level_textures[57], new Rectangle(0, 0, 800, 500), Color.White);
                        }
                        else
                        {
                            spriteBatch.Draw(all_level_textures[58], new Rectangle(0, 0, 800, 500), Color.White);
                        }
                    }
                }
            }
            spriteBatch.End();

            // Called after End so the base Game can draw its registered drawable components.
            base.Draw(gameTime);
        }
    }
}
