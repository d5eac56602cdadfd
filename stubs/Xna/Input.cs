// Stand-in for the input of XNA 3.1 (Microsoft.Xna.Framework.Input): PlayerIndex.One is a pad that
// holds the button the terminal names for one frame; the other pads are not connected, and the
// keyboard and mouse states stay empty.
using System;

namespace Microsoft.Xna.Framework.Input
{
    public enum ButtonState { Released = 0, Pressed = 1 }

    public enum GamePadDeadZone { None, IndependentAxes, Circular }

    [Flags]
    public enum Buttons
    {
        DPadUp = 1 << 0,
        DPadDown = 1 << 1,
        DPadLeft = 1 << 2,
        DPadRight = 1 << 3,
        Start = 1 << 4,
        Back = 1 << 5,
        LeftStick = 1 << 6,
        RightStick = 1 << 7,
        LeftShoulder = 1 << 8,
        RightShoulder = 1 << 9,
        A = 1 << 10,
        B = 1 << 11,
        X = 1 << 12,
        Y = 1 << 13,
        LeftTrigger = 1 << 14,
        RightTrigger = 1 << 15,
        LeftThumbstickUp = 1 << 16,
        LeftThumbstickDown = 1 << 17,
        LeftThumbstickLeft = 1 << 18,
        LeftThumbstickRight = 1 << 19,
        RightThumbstickUp = 1 << 20,
        RightThumbstickDown = 1 << 21,
        RightThumbstickLeft = 1 << 22,
        RightThumbstickRight = 1 << 23,
    }

    public struct GamePadButtons
    {
        public ButtonState A, B, X, Y, Back, Start, LeftShoulder, RightShoulder, LeftStick, RightStick;
    }

    public struct GamePadDPad
    {
        public ButtonState Up, Down, Left, Right;
    }

    public struct GamePadTriggers
    {
        public float Left, Right;
    }

    public struct GamePadThumbSticks
    {
        public Vector2 Left, Right;
    }

    public struct GamePadState
    {
        private readonly Buttons pressed;

        public bool IsConnected { get; private set; }
        public GamePadButtons Buttons { get; private set; }
        public GamePadDPad DPad { get; private set; }
        public GamePadTriggers Triggers { get; private set; }
        public GamePadThumbSticks ThumbSticks { get; private set; }

        internal GamePadState(Buttons in_Pressed) : this()
        {
            pressed = in_Pressed;
            IsConnected = true;
            Buttons = new GamePadButtons
            {
                A = State(Input.Buttons.A), B = State(Input.Buttons.B), X = State(Input.Buttons.X), Y = State(Input.Buttons.Y),
                Back = State(Input.Buttons.Back), Start = State(Input.Buttons.Start),
                LeftShoulder = State(Input.Buttons.LeftShoulder), RightShoulder = State(Input.Buttons.RightShoulder),
                LeftStick = State(Input.Buttons.LeftStick), RightStick = State(Input.Buttons.RightStick),
            };
            DPad = new GamePadDPad
            {
                Up = State(Input.Buttons.DPadUp), Down = State(Input.Buttons.DPadDown),
                Left = State(Input.Buttons.DPadLeft), Right = State(Input.Buttons.DPadRight),
            };
            // Triggers read only 0 or 1 here, and each thumbstick axis only -1, 0 or 1, taken from
            // the held direction buttons, where XNA reports analog positions.
            Triggers = new GamePadTriggers { Left = Axis(Input.Buttons.LeftTrigger, 0), Right = Axis(Input.Buttons.RightTrigger, 0) };
            ThumbSticks = new GamePadThumbSticks
            {
                Left = new Vector2(Axis(Input.Buttons.LeftThumbstickRight, Input.Buttons.LeftThumbstickLeft),
                                   Axis(Input.Buttons.LeftThumbstickUp, Input.Buttons.LeftThumbstickDown)),
                Right = new Vector2(Axis(Input.Buttons.RightThumbstickRight, Input.Buttons.RightThumbstickLeft),
                                    Axis(Input.Buttons.RightThumbstickUp, Input.Buttons.RightThumbstickDown)),
            };
        }

        private ButtonState State(Buttons in_Button)
        {
            return IsButtonDown(in_Button) ? ButtonState.Pressed : ButtonState.Released;
        }

        /// <summary>
        /// 1 towards the positive button, -1 towards the negative one.
        /// </summary>
        private float Axis(Buttons in_Positive, Buttons in_Negative)
        {
            return (IsButtonDown(in_Positive) ? 1f : 0f) - (IsButtonDown(in_Negative) ? 1f : 0f);
        }

        public bool IsButtonDown(Buttons in_Button)
        {
            return (pressed & in_Button) != 0;
        }
    }

    public static class GamePad
    {
        /// <summary>
        /// What PlayerIndex.One holds this frame.
        /// </summary>
        internal static Buttons Pressed;

        public static GamePadState GetState(PlayerIndex playerIndex)
        {
            return playerIndex == PlayerIndex.One ? new GamePadState(Pressed) : new GamePadState();
        }

        /// <summary>
        /// The dead zone is ignored in this stub, while XNA uses it to filter thumbstick values
        /// near the centre.
        /// </summary>
        public static GamePadState GetState(PlayerIndex playerIndex, GamePadDeadZone deadZone)
        {
            return GetState(playerIndex);
        }
    }

    public enum Keys { A, D, P, S, W, Up, Down, Left, Right, Enter, Space, Escape, LeftShift, RightShift, F11, F12 }

    public struct KeyboardState
    {
        /// <summary>
        /// Every key reads as up in this stub, unlike XNA, which reports the real keyboard.
        /// </summary>
        public bool IsKeyDown(Keys key) { return false; }
        public bool IsKeyUp(Keys key) { return true; }
    }

    public static class Keyboard
    {
        public static KeyboardState GetState(PlayerIndex playerIndex) { return new KeyboardState(); }
    }

    public struct MouseState
    {
        public int X { get; private set; }
        public int Y { get; private set; }
        public ButtonState LeftButton { get; private set; }
        public ButtonState MiddleButton { get; private set; }
        public ButtonState RightButton { get; private set; }
        public ButtonState XButton1 { get; private set; }
        public ButtonState XButton2 { get; private set; }

        /// <summary>
        /// scrollWheel is dropped here, whereas XNA's MouseState keeps it as ScrollWheelValue.
        /// </summary>
        public MouseState(int x, int y, int scrollWheel, ButtonState leftButton, ButtonState middleButton,
                          ButtonState rightButton, ButtonState xButton1, ButtonState xButton2) : this()
        {
            X = x;
            Y = y;
            LeftButton = leftButton;
            MiddleButton = middleButton;
            RightButton = rightButton;
            XButton1 = xButton1;
            XButton2 = xButton2;
        }
    }

    /// <summary>
    /// GetState always gives an empty state and SetPosition does nothing in this stub, while XNA
    /// reads and moves the real cursor.
    /// </summary>
    public static class Mouse
    {
        public static MouseState GetState() { return new MouseState(); }
        public static void SetPosition(int x, int y) { }
    }
}
