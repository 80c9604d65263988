using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Scared_IRL
{
    /// <summary>
    /// This is the main type for your game.
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        GraphicsDeviceManager graphics;
        SpriteBatch spriteBatch;

        public bool left_right = true;
        public string final_target = "";
        public string old_camera = "";

        bool player_found = false;

        SpriteFont font;
        PlayerIndex thePlayer;

        public Texture2D on_screen;

        public Vector2 position;
        public int hallway;
        public int looking_at;
        


        public string my_camera;

        public int left;
        public int right;

        public bool circle;

        public bool can_move;

        //if at this is is game over
        bool game_over = false;

        public bool new_level = true;
        /// <summary>
        /// Each timer starts equal to its max_ partner, so both values must be changed together to
        /// keep their starting state the same.
        /// </summary>
        public int game_timer = 10000;
        public int max_game_timer = 10000;

        public int between_levels = 300;
        public int max_between_levels = 300;

        public bool dead = false;

        public int room = 1;

        /// <summary>
        /// These start at -1 rather than 0, so 0 stays free to be used as a real value.
        /// </summary>
        public int bear = -1;
        public int spider = -1;

        public bool on_computer = true;

        public int static_time = 0;
        public int max_static_time = 5;

        public int bear_timer = 400;
        public int spider_timer = 400;
        public int max_e_timer = 400;

        public bool dead_man = false;

        public int surprise_timer = 20;
        public int max_surprise_timer = 20;

        public int fail_time = 0;
        public int max_fail_time = 20;

        public int doomed = 0;
        public int max_doomed = 200;

        public int show_fail = 0;

        public int yellow_bear = 0;
        public int max_yellow_bear = 600;

        public bool reveal_door = false;
        public bool read_paper = false;

        public bool play_cc_once = false;
        public bool teddy_talk_once = false;
        public bool read_article = false;
        public bool play_reverse = false;

        /// <summary>
        /// Keeping this frame's and the previous frame's gamepad state lets the two be compared.
        /// </summary>
        public GamePadState current;
        public GamePadState old;

        Texture2D buttons;
        Texture2D arrows;

        int kitchen_timer = 0;

        public bool loading = true;

        public bool draw_loaded = false;

        /// <summary>
        /// This list is created empty here, so it exists before any level textures are added.
        /// </summary>
        public List<Texture2D> all_level_textures = new List<Texture2D>();

        public int current_scene = 0;

        public float speed = 0.75f;

        public List<int> camera_shots = new List<int>();

        public bool change_camera = false;
        public int camera_index = 0;

        public List<option> options = new List<option>();

        public float time_between = 5f;
        public float max_between = 10f;

        
        /// <summary>
        /// This list is created empty here, and LoadContent adds no sound effects to it.
        /// </summary>
        public List<SoundEffect> sounds = new List<SoundEffect>();
        

        public Game1()
        {
            // XNA needs the GraphicsDeviceManager to be created in the constructor, because the
            // device is set up before Initialize runs.
            graphics = new GraphicsDeviceManager(this);
            // Asset names given to Content.Load are resolved under this folder, so it must be set
            // before LoadContent is called.
            Content.RootDirectory = "Content";
        }

        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // base.Initialize calls LoadContent, so the graphics device and the loaded assets are
            // only available after this call.
            base.Initialize();
        }


        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            // Create a new SpriteBatch, which can be used to draw textures.
            font = Content.Load<SpriteFont>("SpriteFont1");
            spriteBatch = new SpriteBatch(GraphicsDevice);


            // These texture names must match assets built into the Content folder, or Content.Load
            // throws at startup.
            buttons = Content.Load<Texture2D>("buttons");

            arrows = Content.Load<Texture2D>("arrows");
            
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// game-specific content.
        /// </summary>
        protected override void UnloadContent()
        {
        }
    }
}
