using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;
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
        public static VirtualPad.VirtualPad one;
        public static VirtualPad.VirtualPad two;

        public readonly Game1 game;
        readonly Stack<IEnumerator> steps = new Stack<IEnumerator>();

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
                    game.Components.Add(new Play(game, script));
                    game.Run();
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
            while (steps.Count > 0)
            {
                IEnumerator top = steps.Peek();
                if (!top.MoveNext())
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

        public T Private<T>(string name)
        {
            return (T)typeof(Game1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game);
        }

        public IEnumerable Until(Func<bool> done, int most = 20000)
        {
            for (int tick = 0; !done(); tick++)
            {
                if (tick >= most)
                {
                    throw new TimeoutException("still waiting after " + most + " ticks, in shot " + game.my_camera);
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
        public IEnumerable Press(VirtualPad.VirtualPad pad = null)
        {
            (pad ?? one).SetA(true);
            yield return Ticks(2);
            (pad ?? one).SetA(false);
            yield return Ticks(2);
        }

        /// <summary>
        /// Holds the left stick until done, then lets it go.
        /// </summary>
        public IEnumerable Hold(float x, float y, Func<bool> done, int most = 20000)
        {
            one.SetStick(x, y);
            yield return Until(done, most);
            one.SetStick(0f, 0f);
            yield return Ticks(2);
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
