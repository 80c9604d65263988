// Stand-in for a game controller, for a machine that has none. It plugs a virtual pad into the
// running game through the SDL 2 that MonoGame has already loaded, and sets only what the game
// reads: button A and the left thumbstick.
using System;
using System.Runtime.InteropServices;

namespace VirtualPad
{
    public unsafe class VirtualPad
    {
        [DllImport("libdl.so.2")]
        static extern IntPtr dlopen(string file, int mode);
        [DllImport("libdl.so.2")]
        static extern IntPtr dlsym(IntPtr handle, string name);

        // RTLD_NOW | RTLD_NOLOAD: only finds the SDL the game loaded, never loads a second one.
        static IntPtr sdl;
        static bool mapped = false;

        IntPtr joystick;

        static IntPtr Function(string name)
        {
            return dlsym(sdl, name);
        }

        /// <summary>
        /// True once the game has loaded SDL and started its game controller part.
        /// </summary>
        public static bool SdlReady()
        {
            sdl = dlopen("libSDL2-2.0.so.0", 0x2 | 0x4);
            return sdl != IntPtr.Zero && ((delegate* unmanaged<uint, uint>)Function("SDL_WasInit"))(0x2000) != 0;
        }

        static int Attach()
        {
            // A virtual joystick of SDL's type 2 with 6 axes and 15 buttons.
            return ((delegate* unmanaged<int, int, int, int, int>)Function("SDL_JoystickAttachVirtual"))(2, 6, 15, 0);
        }

        /// <summary>
        /// Plugs in one more pad; the game gives it the next free PlayerIndex.
        /// </summary>
        public VirtualPad()
        {
            if (!mapped)
            {
                // SDL sees a joystick as a game controller only if a mapping names its GUID when
                // it is attached, so the first pad is attached once to learn the GUID.
                int first = Attach();
                Guid16 guid = ((delegate* unmanaged<int, Guid16>)Function("SDL_JoystickGetDeviceGUID"))(first);
                ((delegate* unmanaged<int, int>)Function("SDL_JoystickDetachVirtual"))(first);
                string mapping = Convert.ToHexString(new ReadOnlySpan<byte>(guid.data, 16)).ToLowerInvariant() + ",Virtual Pad,a:b0,leftx:a0,lefty:a1,";
                IntPtr text = Marshal.StringToHGlobalAnsi(mapping);
                ((delegate* unmanaged<IntPtr, int>)Function("SDL_GameControllerAddMapping"))(text);
                Marshal.FreeHGlobal(text);
                mapped = true;
            }
            joystick = ((delegate* unmanaged<int, IntPtr>)Function("SDL_JoystickOpen"))(Attach());
        }

        public void SetA(bool down)
        {
            ((delegate* unmanaged<IntPtr, int, byte, int>)Function("SDL_JoystickSetVirtualButton"))(joystick, 0, down ? (byte)1 : (byte)0);
        }

        /// <summary>
        /// Sets the left stick, each axis from -1 to 1 with Y pointing up, as the game reads it.
        /// </summary>
        public void SetStick(float x, float y)
        {
            var set_axis = (delegate* unmanaged<IntPtr, int, short, int>)Function("SDL_JoystickSetVirtualAxis");
            set_axis(joystick, 0, (short)(Math.Clamp(x, -1f, 1f) * 32767));
            // SDL's Y axis points down.
            set_axis(joystick, 1, (short)(Math.Clamp(y, -1f, 1f) * -32767));
        }

        struct Guid16
        {
            public fixed byte data[16];
        }
    }
}
