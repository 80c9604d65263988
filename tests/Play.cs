using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scared_IRL.Tests
{
    /// <summary>
    /// Runs the real Game1 as Program does, on the one thread MonoGame allows, and plays a test's
    /// script once a tick after Game1's own Update. A script yields null to wait a tick, or a
    /// sequence such as Until(...) to play it first.
    /// </summary>
    public class Play : GameComponent
    {
        static readonly BlockingCollection<Action> work = new BlockingCollection<Action>();
        static Thread thread;
        // Every game stays referenced: a finalizer that frees a window off this thread kills X.
        static readonly List<Game1> games = new List<Game1>();
        public static VirtualPad.VirtualPad one;
        public static VirtualPad.VirtualPad two;

        public readonly Game1 game;
        readonly Stack<IEnumerator> steps = new Stack<IEnumerator>();
        ExceptionDispatchInfo failure;

        // MonoGame's list of the sound instances that play; each tick the ones found there are
        // noted and stopped, so the next tick finds only sounds played on that tick.
        static readonly IList playing = (IList)typeof(SoundEffect).Assembly.GetType("Microsoft.Xna.Framework.Audio.SoundEffectInstancePool")
            .GetField("_playingInstances", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
        static readonly FieldInfo effect = typeof(SoundEffectInstance).GetField("_effect", BindingFlags.NonPublic | BindingFlags.Instance);
        readonly List<object> heard = new List<object>();

        /// <summary>
        /// The frames shown, each run of one frame noted once; a test clears it to start.
        /// </summary>
        public readonly List<int> frames = new List<int>();

        Play(Game1 game, Func<Play, IEnumerable> script) : base(game)
        {
            this.game = game;
            steps.Push(script(this).GetEnumerator());
        }

        public static void Run(Func<Play, IEnumerable> script)
        {
            if (thread == null)
            {
                thread = new Thread(() => { foreach (Action action in work.GetConsumingEnumerable()) action(); }) { IsBackground = true };
                thread.Start();
            }
            ExceptionDispatchInfo error = null;
            var done = new ManualResetEventSlim();
            work.Add(() =>
            {
                try
                {
                    var game = new Game1 { IsFixedTimeStep = false };
                    games.Add(game);
                    if (one == null && VirtualPad.VirtualPad.SdlReady())
                    {
                        one = new VirtualPad.VirtualPad();
                        two = new VirtualPad.VirtualPad();
                    }
                    foreach (var pad in new[] { one, two })
                    {
                        pad.SetA(false);
                        pad.SetStick(0f, 0f);
                    }
                    var play = new Play(game, script);
                    game.Components.Add(play);
                    game.Run();
                    error = play.failure;
                }
                catch (Exception e)
                {
                    error = ExceptionDispatchInfo.Capture(e);
                }
                done.Set();
            });
            done.Wait();
            error?.Throw();
        }

        public override void Update(GameTime gameTime)
        {
            heard.Clear();
            foreach (SoundEffectInstance instance in playing)
            {
                heard.Add(effect.GetValue(instance));
                instance.Stop();
            }
            if (frames.Count == 0 || frames[frames.Count - 1] != game.looking_at)
            {
                frames.Add(game.looking_at);
            }
            while (steps.Count > 0)
            {
                IEnumerator top = steps.Peek();
                bool more;
                try
                {
                    more = top.MoveNext();
                }
                catch (Exception e)
                {
                    // The test has failed: the game exits cleanly, so the next one can run.
                    failure = ExceptionDispatchInfo.Capture(e);
                    break;
                }
                if (!more)
                {
                    steps.Pop();
                }
                else if (top.Current is IEnumerable inner)
                {
                    steps.Push(inner.GetEnumerator());
                }
                else
                {
                    return;
                }
            }
            Game.Exit();
        }

        /// <summary>
        /// Whether the current scene's sound at this index played on this tick.
        /// </summary>
        public bool Heard(int sound)
        {
            return heard.Contains(game.sounds[sound]);
        }

        public T Private<T>(string name)
        {
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        public IEnumerable Until(Func<bool> done, int most = 20000, [CallerLineNumber] int line = 0)
        {
            for (int tick = 0; !done(); tick++)
            {
                if (tick >= most)
                {
                    throw new TimeoutException("still waiting after " + most + " ticks for line " + line + ", in shot " + game.my_camera);
                }
                yield return null;
            }
        }

        public IEnumerable Ticks(int count)
        {
            for (int tick = 0; tick < count; tick++)
            {
                yield return null;
            }
        }

        /// <summary>
        /// A fresh press of A: the game reads a pad's new state on the tick after it is set.
        /// </summary>
        public IEnumerable Press()
        {
            one.SetA(true);
            yield return Ticks(2);
            one.SetA(false);
            yield return Ticks(2);
        }

        /// <summary>
        /// A fresh press of A for each shot in turn, waiting until that shot is built.
        /// </summary>
        public IEnumerable Presses(params string[] shots)
        {
            foreach (string shot in shots)
            {
                yield return Press();
                yield return In(shot);
            }
        }

        /// <summary>
        /// Holds the left stick until done, then lets it go.
        /// </summary>
        public IEnumerable Hold(float x, float y, Func<bool> done)
        {
            one.SetStick(x, y);
            yield return Until(done);
            one.SetStick(0f, 0f);
            yield return Ticks(2);
        }

        /// <summary>
        /// Holds the stick left or right until camera_index is there; without a direction, the
        /// way there.
        /// </summary>
        public IEnumerable Look(int index, float x = 0f)
        {
            if (x == 0f)
            {
                x = index > game.camera_index ? 1f : -1f;
            }
            return Hold(x, 0f, () => game.camera_index == index);
        }

        /// <summary>
        /// Holds the stick up until the shot is built.
        /// </summary>
        public IEnumerable Walk(string camera)
        {
            return Hold(0f, 1f, () => game.my_camera == camera && !game.change_camera);
        }

        /// <summary>
        /// Waits until the shot is built.
        /// </summary>
        public IEnumerable In(string camera, [CallerLineNumber] int line = 0)
        {
            return Until(() => game.my_camera == camera && !game.change_camera, 20000, line);
        }

        /// <summary>
        /// Claims the game with pad one and waits for scene 0 to load.
        /// </summary>
        public IEnumerable Start()
        {
            yield return Ticks(5);
            yield return Press();
            yield return Until(() => !game.loading);
        }

        /// <summary>
        /// Loads a scene as the game's own exits do.
        /// </summary>
        public IEnumerable Load(int scene)
        {
            game.current_scene = scene;
            game.loading = true;
            game.looking_at = 0;
            yield return Until(() => !game.loading);
            yield return null;
        }

        /// <summary>
        /// Starts a shot as an option does.
        /// </summary>
        public IEnumerable Shot(string camera, string final_target)
        {
            game.change_camera = true;
            game.my_camera = camera;
            game.old_camera = camera;
            game.final_target = final_target;
            yield return null;
        }
    }
}
