/*
 * Polls the gamepad, keyboard and mouse once per frame into three rolling histories. It answers
 * press, hold and release queries by comparing the two most recent samples in those histories.
 * Startup must run first: it builds the histories and seeds the gamepad history with three default
 * states, so indices 0 and 1 can be read before the first real poll. Update then pushes a fresh
 * gamepad and keyboard sample and builds a mouse sample whose position comes from the real cursor
 * but whose buttons come from the gamepad. The button, key, trigger and stick queries treat index
 * 0 as this frame and index 1 as the previous frame, so their answers only change when Update
 * runs. The menu helpers combine D-pad, both sticks and keyboard keys into one logical action,
 * read through the shared GET instance.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using NORTALOR.OUTPUT;
using NORTALOR.RENDERING_2D;
using NORTALOR.RENDERING_3D;

namespace NORTALOR.CONTROLLERS
{
    /// <summary>
    /// Shared input state for the game, reached through GET; the history-based answers are fixed
    /// between Update calls, while the mouse window gate also reads live window size and focus.
    /// </summary>
    public class g_Controller 
    {
        /// <summary>
        /// Created when the type is first used, which also runs the constructor and so sets the
        /// controlling player to one; the menu helpers and RTS/LTS read this instance, not the one
        /// they are called on.
        /// </summary>
        public static readonly g_Controller GET = new g_Controller();

        /// <summary>
        /// Gamepad samples for the controlling player, read with a circular dead zone; most queries
        /// read index 0 as the current frame and index 1 as the previous one, so two entries must
        /// exist before any query, which Startup ensures by seeding three.
        /// </summary>
        public History<GamePadState> GamePadStates;
        /// <summary>
        /// Keyboard samples for the controlling player; Startup does not seed this history, so the
        /// first Update fills it with two entries before any key query can read index 1.
        /// </summary>
        public History<KeyboardState> KeyboardStates;
        /// <summary>
        /// Synthesized mouse samples, one per Update; the position is the real cursor, but the
        /// buttons are derived from the gamepad. Startup does not seed it, so a second entry exists
        /// only from the second Update on.
        /// </summary>
        public History<MouseState> MouseStates;
       
        /// <summary>
        /// Raw cursor position from the latest Update, in window client coordinates; MousePosition
        /// returns it without the window-bounds gate used by the mouse button queries.
        /// </summary>
        Vector2 MousePositionOnScreen = new Vector2();

        bool useThumbstick;

        /// <summary>
        /// Logical menu actions; IsMenuInputDown and IsMenuInputHeld map each one to several
        /// physical gamepad and keyboard inputs.
        /// </summary>
        public enum MenuInput
        {
            Up = 0,
            Down,
            Left,
            Right,
            Accept,
            Cancel,
            Pause,

            /// <summary>
            /// By enum numbering MAX_INPUTS equals 7, the count of actions above it; neither menu
            /// switch has a case for it, so passing it throws.
            /// </summary>
            MAX_INPUTS
        }

        public float multi = 1;

        Vector2 mousePosEditor = Vector2.Zero;

        #region Constructor

        /// <summary>
        /// Fixes polling to player one's pad and keyboard; Update reads ControllingPlayer on every
        /// poll, so setting it to another index later redirects all gamepad and keyboard input from
        /// the next Update.
        /// </summary>
        public g_Controller() 
        { 
            EasyStorage.g_Player.GET.ControllingPlayer = Microsoft.Xna.Framework.PlayerIndex.One; 
        }

        #endregion

        #region Startup and Update

        /// <summary>
        /// Must run before the first Update or query, because the three histories stay null until
        /// here; their capacities come from g_Constants.
        /// </summary>
        public void Startup() 
        {
            MouseStates = new History<MouseState>(g_Constants.MaxMouseStates);
            GamePadStates = new History<GamePadState>(g_Constants.MaxGamepadStates);
            KeyboardStates = new History<KeyboardState>(g_Constants.MaxKeyboardStates);
            MousePositionOnScreen = new Vector2(0, 0);
            // Three default states give indices 0 and 1 something to read before any real poll; a
            // default state reports IsConnected false with zero sticks and triggers, so button
            // queries return false and the trigger averages see zeros until real samples arrive.
            GamePadStates.push(default(GamePadState));
            GamePadStates.push(default(GamePadState));
            GamePadStates.push(default(GamePadState));

            Log.Write("Controller has been started");
        }

        /// <summary>
        /// Call once per frame before querying; a second call in the same frame would leave two
        /// nearly identical samples at indices 0 and 1, and press and release edges from that frame
        /// would be lost.
        /// </summary>
        public void Update(GameTime in_GameTime)
        {
            #region Gamepad Controller Updating

            // Only reached if the history is empty: the first reading is then pushed twice, so the
            // previous and current samples match and the first frame shows no false edge.
            if (GamePadStates.Count < 1)
            {
                GamePadStates.push(GamePad.GetState(EasyStorage.g_Player.GET.ControllingPlayer, GamePadDeadZone.Circular));
            }

            // The circular dead zone zeroes small deflections by the stick's distance from the
            // center as a whole, not axis by axis, so a slight diagonal drift reads as exactly
            // zero.
            GamePadStates.push(GamePad.GetState(EasyStorage.g_Player.GET.ControllingPlayer, GamePadDeadZone.Circular));

            #endregion

            #region Keyboard Controller Updating

            // On the first Update after Startup this pushes a duplicate keyboard state, so
            // IsKeyDown sees equal previous and current samples and reports no press for keys
            // already held at startup.
            if (KeyboardStates.Count < 1)
            {
                KeyboardStates.push(Keyboard.GetState(EasyStorage.g_Player.GET.ControllingPlayer));
            }

            KeyboardStates.push(Keyboard.GetState(EasyStorage.g_Player.GET.ControllingPlayer));

            #endregion

            #region Mouse Controller Updating

            // Uses two separate Mouse.GetState calls for X and Y; the result is stored before the
            // mouse sample is built and is what MousePosition returns.
            MousePositionOnScreen = new Vector2(Mouse.GetState().X, Mouse.GetState().Y);

            // The synthetic left button is the right trigger's press edge, so it reads Pressed
            // only on the single frame the trigger crosses TriggerButtonSensitivity. The new pad
            // sample is already pushed above, so this compares it with the previous one.
            ButtonState Trigger = IsButtonDown(Button.RT) ? ButtonState.Pressed : ButtonState.Released;

            // Scroll wheel is 0, the middle button copies the gamepad X button and the right
            // button copies B, both read from index 1, and both extra buttons are Released; no
            // button state is taken from the physical mouse.
            MouseState ms = new MouseState((int)Math.Round(MousePositionOnScreen.X),
                (int)Math.Round(MousePositionOnScreen.Y),
                0,
                Trigger,
                GamePadStates[1].Buttons.X,
                GamePadStates[1].Buttons.B,
                ButtonState.Released,
                ButtonState.Released
                );

            #endregion

            // After this push, the mouse queries compare this synthetic sample with the one built
            // by the previous Update.
            MouseStates.push(ms);
        }

        /// <summary>
        /// Draws nothing and reads no state.
        /// </summary>
        public void Render() { }

        #endregion
        #region Gamepad Controller

        #region Triggers

        /// <summary>
        /// Averages the trigger over the two latest samples, so a sudden pull shows half its value
        /// one frame later; for example, 0.2 then 0.6 gives 0.4, in XNA's 0 to 1 trigger range.
        /// </summary>
        public float LeftTrigger()
        {
            return (GamePadStates[1].Triggers.Left + (GamePadStates[0].Triggers.Left)) / 2.0f;
        }
        /// <summary>
        /// Same two-sample average as LeftTrigger, for the right trigger: 0 then 1 yields 0.5 on
        /// the frame of a full pull.
        /// </summary>
        public float RightTrigger()
        {
            return (GamePadStates[1].Triggers.Right + (GamePadStates[0].Triggers.Right)) / 2.0f;
        }

        #endregion
        #region Triggers Smoothed

        // Averages the value of the trigger over a given time for smoothing.

        private float RightTriggerSmoothed()
        {
            // Sums the right trigger over every stored sample and divides by Count, so the
            // smoothing window is the history's size, not a fixed two frames.
            float returnValue = 0;

            for (int i = 0; i < GamePadStates.Count; i++)
            {
                returnValue += GamePadStates[i].Triggers.Right;
            }

            // With Count 0 this is a float 0/0 and yields NaN, not an exception. Seeded zero
            // states count too: three zeros plus one 0.9 reading average to 0.225.
            returnValue /= GamePadStates.Count;

            return returnValue;
        }
        /// <summary>
        /// Static shortcut that always reads the singleton's history through GET.
        /// </summary>
        public static float RTS()
        {
            return g_Controller.GET.RightTriggerSmoothed();
        }

       

        /// <summary>
        /// Same full-history average as RightTriggerSmoothed, over the left trigger; zero samples
        /// from Startup or a disconnected pad pull the result down while they remain stored.
        /// </summary>
        private float LeftTriggerSmoothed()
        {
            float returnValue = 0;

            for (int i = 0; i < GamePadStates.Count; i++)
            {
                returnValue += GamePadStates[i].Triggers.Left;
            }

            // A float division, so an empty history gives NaN instead of throwing.
            returnValue /= GamePadStates.Count;

            return returnValue;
        }
        /// <summary>
        /// Static shortcut for the left average, always read from GET.
        /// </summary>
        public static float LTS()
        {
            return g_Controller.GET.LeftTriggerSmoothed();
        }

        #endregion 
        #region Thumb Sticks

        /// <summary>
        /// Averages the right stick over the two latest samples, each axis in -1 to 1; for example,
        /// (0.2, 0) then (0.6, 0) gives (0.4, 0).
        /// </summary>
        public Vector2 RightThumbStick()
        {
            return (GamePadStates[1].ThumbSticks.Right + (GamePadStates[0].ThumbSticks.Right)) / 2.0f;
        }
        /// <summary>
        /// Same two-sample average for the left stick; XNA reports pushing up as positive Y.
        /// </summary>
        public Vector2 LeftThumbStick()
        {
            return (GamePadStates[1].ThumbSticks.Left + (GamePadStates[0].ThumbSticks.Left)) / 2.0f;
        }


        /// <summary>
        /// Scales the averaged left stick, so a multiplier of 10 turns (0.4, -0.2) into (4, -2); a
        /// negative multiplier reverses both axes.
        /// </summary>
        public Vector2 LeftThumbStick(float Multiplyer)
        {
            return Multiplyer * (GamePadStates[1].ThumbSticks.Left + GamePadStates[0].ThumbSticks.Left) / 2.0f;
        }

        /// <summary>
        /// Scaled average of the right stick, built the same way as the left-stick overload.
        /// </summary>
        public Vector2 RightThumbStick(float Multiplyer)
        {
            return Multiplyer * (GamePadStates[1].ThumbSticks.Right + GamePadStates[0].ThumbSticks.Right) / 2.0f;
        }
        
        /// <summary>
        /// Averages the left stick and negates Y, turning stick-up-is-positive into screen space
        /// where Y grows downward; samples (0.5, 0.8) and (0.3, 0.6) give (0.4, -0.7).
        /// </summary>
        public Vector2 LeftThumbStickReverseY()
        {
            return new Vector2((GamePadStates[1].ThumbSticks.Left.X + GamePadStates[0].ThumbSticks.Left.X) / 2.0f,
                   (-GamePadStates[1].ThumbSticks.Left.Y + -GamePadStates[0].ThumbSticks.Left.Y) / 2.0f);

        }
        /// <summary>
        /// Right-stick version of the negated-Y average, so pushing up gives a negative Y.
        /// </summary>
        public Vector2 RightThumbStickReverseY()
        {
            return new Vector2((GamePadStates[1].ThumbSticks.Right.X + GamePadStates[0].ThumbSticks.Right.X) / 2.0f,
                               (-GamePadStates[1].ThumbSticks.Right.Y + -GamePadStates[0].ThumbSticks.Right.Y) / 2.0f);
        }

        /// <summary>
        /// Negated-Y average as in LeftThumbStickReverseY, then scaled; with multiplier 2, samples
        /// (0.5, 0.8) and (0.3, 0.6) give (0.8, -1.4).
        /// </summary>
        public Vector2 LeftThumbStickReverseY(float in_Multiplyer)
        {
            Vector2 thumbStick = new Vector2((GamePadStates[1].ThumbSticks.Left.X + GamePadStates[0].ThumbSticks.Left.X) / 2.0f,
                   (-GamePadStates[1].ThumbSticks.Left.Y + -GamePadStates[0].ThumbSticks.Left.Y) / 2.0f);

            return in_Multiplyer * thumbStick;
        }
        /// <summary>
        /// Scaled negated-Y average of the right stick, built the same way as the left overload.
        /// </summary>
        public Vector2 RightThumbStickReverseY(float in_Multiplyer)
        {
            Vector2 thumbStick = new Vector2((GamePadStates[1].ThumbSticks.Right.X + GamePadStates[0].ThumbSticks.Right.X) / 2.0f,
                               (-GamePadStates[1].ThumbSticks.Right.Y + -GamePadStates[0].ThumbSticks.Right.Y) / 2.0f);

            return in_Multiplyer * thumbStick;
        }

        /// <summary>
        /// Averages the left stick and negates X, so pushing right gives negative X; samples (0.6,
        /// 0.1) and (0.4, 0.3) give (-0.5, 0.2).
        /// </summary>
        public Vector2 LeftThumbStickReverseX()
        {
            return new Vector2((-GamePadStates[1].ThumbSticks.Left.X + -GamePadStates[0].ThumbSticks.Left.X) / 2.0f,
                   (GamePadStates[1].ThumbSticks.Left.Y + GamePadStates[0].ThumbSticks.Left.Y) / 2.0f);

        }
        /// <summary>
        /// Right-stick version of the negated-X average; Y keeps its stick sign.
        /// </summary>
        public Vector2 RightThumbStickReverseX()
        {
            return new Vector2((-GamePadStates[1].ThumbSticks.Right.X + -GamePadStates[0].ThumbSticks.Right.X) / 2.0f,
                               (GamePadStates[1].ThumbSticks.Right.Y + GamePadStates[0].ThumbSticks.Right.Y) / 2.0f);
        }

        /// <summary>
        /// Negated-X average, then scaled by the multiplier; with multiplier 3, samples (0.6, 0)
        /// and (0.4, 0) give (-1.5, 0).
        /// </summary>
        public Vector2 LeftThumbStickReverseX(float in_Multiplyer)
        {
            Vector2 thumbStick = new Vector2((-GamePadStates[1].ThumbSticks.Left.X + -GamePadStates[0].ThumbSticks.Left.X) / 2.0f,
                   (GamePadStates[1].ThumbSticks.Left.Y + GamePadStates[0].ThumbSticks.Left.Y) / 2.0f);

            return in_Multiplyer * thumbStick;
        }
        /// <summary>
        /// Scaled negated-X average of the right stick, built the same way as the left overload.
        /// </summary>
        public Vector2 RightThumbStickReverseX(float in_Multiplyer)
        {
            Vector2 thumbStick = new Vector2((-GamePadStates[1].ThumbSticks.Right.X + -GamePadStates[0].ThumbSticks.Right.X) / 2.0f,
                               (GamePadStates[1].ThumbSticks.Right.Y + GamePadStates[0].ThumbSticks.Right.Y) / 2.0f);

            return in_Multiplyer * thumbStick;
        }
        #endregion 
        #region Buttons

        /// <summary>
        /// True only on the frame an input goes from released in the previous sample to pressed in
        /// the current one, so holding a button reports true once; triggers and stick directions
        /// act as buttons through thresholds from g_Constants.
        /// </summary>
        public bool IsButtonDown(Button in_Button)
        {
            // Only the current sample's connection is checked, so every button reads false while
            // the pad is unplugged, including for the seeded default states.
            if (!GamePadStates[0].IsConnected) { return false; }

            switch (in_Button)
            {
                case Button.A:
                    if ((GamePadStates[1].Buttons.A == ButtonState.Released) && (GamePadStates[0].Buttons.A == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.B:
                    if ((GamePadStates[1].Buttons.B == ButtonState.Released) && (GamePadStates[0].Buttons.B == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.X:
                    if ((GamePadStates[1].Buttons.X == ButtonState.Released) && (GamePadStates[0].Buttons.X == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.Y:
                    if ((GamePadStates[1].Buttons.Y == ButtonState.Released) && (GamePadStates[0].Buttons.Y == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.LB:
                    if ((GamePadStates[1].Buttons.LeftShoulder == ButtonState.Released) && (GamePadStates[0].Buttons.LeftShoulder == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.RB:
                    if ((GamePadStates[1].Buttons.RightShoulder == ButtonState.Released) && (GamePadStates[0].Buttons.RightShoulder == ButtonState.Pressed))
                        return true;
                    return false;
                // A trigger counts as pressed above TriggerButtonSensitivity: with a threshold of
                // 0.5, going from 0.3 to 0.8 fires once, and going from 0.8 to 0.9 does not.
                case Button.LT:
                    if ((GamePadStates[1].Triggers.Left <= g_Constants.TriggerButtonSensitivity) && (GamePadStates[0].Triggers.Left > g_Constants.TriggerButtonSensitivity))
                        return true;
                    return false;
                case Button.RT:
                    if ((GamePadStates[1].Triggers.Right <= g_Constants.TriggerButtonSensitivity) && (GamePadStates[0].Triggers.Right > g_Constants.TriggerButtonSensitivity))
                        return true;
                    return false;
                case Button.DUP:
                    if ((GamePadStates[1].DPad.Up == ButtonState.Released) && (GamePadStates[0].DPad.Up == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.DLEFT:
                    if ((GamePadStates[1].DPad.Left == ButtonState.Released) && (GamePadStates[0].DPad.Left == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.DDOWN:
                    if ((GamePadStates[1].DPad.Down == ButtonState.Released) && (GamePadStates[0].DPad.Down == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.DRIGHT:
                    if ((GamePadStates[1].DPad.Right == ButtonState.Released) && (GamePadStates[0].DPad.Right == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.START:
                    if ((GamePadStates[1].Buttons.Start == ButtonState.Released) && (GamePadStates[0].Buttons.Start == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.BACK:
                    if ((GamePadStates[1].Buttons.Back == ButtonState.Released) && (GamePadStates[0].Buttons.Back == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.LTCLICK:
                    if ((GamePadStates[1].Buttons.LeftStick == ButtonState.Released) && (GamePadStates[0].Buttons.LeftStick == ButtonState.Pressed))
                        return true;
                    return false;
                case Button.RTCLICK:
                    if ((GamePadStates[1].Buttons.RightStick == ButtonState.Released) && (GamePadStates[0].Buttons.RightStick == ButtonState.Pressed))
                        return true;
                    return false;
                // Stick directions work like buttons: up fires when Y reaches
                // StickButtonSensitivity or more this frame after being below it last frame; the
                // left and down cases mirror this with the negative threshold on X and Y.
                case Button.LTUP:  //LEFT-THUMB-STICK
                    if ((GamePadStates[0].ThumbSticks.Left.Y >= g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Left.Y < g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.LTLEFT:
                    if ((GamePadStates[0].ThumbSticks.Left.X <= -g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Left.X > -g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.LTDOWN:
                    if ((GamePadStates[0].ThumbSticks.Left.Y <= -g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Left.Y > -g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.LTRIGHT:
                    if ((GamePadStates[0].ThumbSticks.Left.X >= g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Left.X < g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                // The right-stick directions follow the same threshold-crossing rules as the left
                // stick above.
                case Button.RTUP:  //RIGHT-THUMB-STICK
                    if ((GamePadStates[0].ThumbSticks.Right.Y >= g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Right.Y < g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.RTLEFT:
                    if ((GamePadStates[0].ThumbSticks.Right.X <= -g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Right.X > -g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.RTDOWN:
                    if ((GamePadStates[0].ThumbSticks.Right.Y <= -g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Right.Y > -g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                case Button.RTRIGHT:
                    if ((GamePadStates[0].ThumbSticks.Right.X >= g_Constants.StickButtonSensitivity) && (GamePadStates[1].ThumbSticks.Right.X < g_Constants.StickButtonSensitivity))
                        return true;
                    return false;
                // Values with no case return false instead of throwing, unlike the menu helpers.
                default:
                    return false;
            }
        }

        /// <summary>
        /// True when the input is pressed in both the current and previous samples. On the first
        /// frame of a press only IsButtonDown is true, and this turns true from the second frame
        /// on.
        /// </summary>
        public bool IsButtonHeld(Button in_Button)
        {
            
            if (!GamePadStates[0].IsConnected) { return false; }

            // With fewer than two samples there is no previous frame to compare, so the result is
            // false.
            if (GamePadStates.Count > 1)
            {
                switch (in_Button)
                {
                    case Button.A:
                        if (GamePadStates[1].Buttons.A == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.A == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.B:
                        if (GamePadStates[1].Buttons.B == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.B == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.X:
                        if (GamePadStates[1].Buttons.X == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.X == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.Y:
                        if (GamePadStates[1].Buttons.Y == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.Y == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.LB:
                        if (GamePadStates[1].Buttons.LeftShoulder == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.LeftShoulder == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.RB:
                        if (GamePadStates[1].Buttons.RightShoulder == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.RightShoulder == ButtonState.Pressed)
                            return true;
                        return false;
                    // Both samples must be strictly above the threshold, so a trigger resting
                    // exactly at TriggerButtonSensitivity does not count as held.
                    case Button.LT:
                        if (GamePadStates[1].Triggers.Left > g_Constants.TriggerButtonSensitivity &&
                            GamePadStates[0].Triggers.Left > g_Constants.TriggerButtonSensitivity)
                            return true;
                        return false;
                    case Button.RT:
                        if (GamePadStates[1].Triggers.Right > g_Constants.TriggerButtonSensitivity &&
                            GamePadStates[0].Triggers.Right > g_Constants.TriggerButtonSensitivity)
                            return true;
                        return false;
                    case Button.DUP:
                        if (GamePadStates[1].DPad.Up == ButtonState.Pressed &&
                            GamePadStates[0].DPad.Up == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.DLEFT:
                        if (GamePadStates[1].DPad.Left == ButtonState.Pressed &&
                            GamePadStates[0].DPad.Left == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.DDOWN:
                        if (GamePadStates[1].DPad.Down == ButtonState.Pressed &&
                            GamePadStates[0].DPad.Down == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.DRIGHT:
                        if (GamePadStates[1].DPad.Right == ButtonState.Pressed &&
                            GamePadStates[0].DPad.Right == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.START:
                        if (GamePadStates[1].Buttons.Start == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.Start == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.BACK:
                        if (GamePadStates[1].Buttons.Back == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.Back == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.LTCLICK:
                        if (GamePadStates[1].Buttons.LeftStick == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.LeftStick == ButtonState.Pressed)
                            return true;
                        return false;
                    case Button.RTCLICK:
                        if (GamePadStates[1].Buttons.RightStick == ButtonState.Pressed &&
                            GamePadStates[0].Buttons.RightStick == ButtonState.Pressed)
                            return true;
                        return false;
                    // The previous sample may sit exactly at the threshold, but the current one
                    // must be strictly beyond it; a stick held exactly at StickButtonSensitivity
                    // reports down once, then not held.
                    case Button.LTUP:  //LEFT-THUMB-STICK
                        if (GamePadStates[1].ThumbSticks.Left.Y >= g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Left.Y > g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.LTLEFT:
                        if (GamePadStates[1].ThumbSticks.Left.X <= -g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Left.X < -g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.LTDOWN:
                        if (GamePadStates[1].ThumbSticks.Left.Y <= -g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Left.Y < -g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.LTRIGHT:
                        if (GamePadStates[1].ThumbSticks.Left.X >= g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Left.X > g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.RTUP:  //RIGHT-THUMB-STICK
                        if (GamePadStates[1].ThumbSticks.Right.Y >= g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Right.Y > g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.RTLEFT:
                        if (GamePadStates[1].ThumbSticks.Right.X <= -g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Right.X < -g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.RTDOWN:
                        if (GamePadStates[1].ThumbSticks.Right.Y <= -g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Right.Y < -g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    case Button.RTRIGHT:
                        if (GamePadStates[1].ThumbSticks.Right.X >= g_Constants.StickButtonSensitivity &&
                            GamePadStates[0].ThumbSticks.Right.X > g_Constants.StickButtonSensitivity)
                            return true;
                        return false;
                    default:
                        return false;
                }
            }
            // Reached only when the history holds one sample or fewer.
            return false;
        }

        /// <summary>
        /// True only on the frame an input goes from pressed in the previous sample to released in
        /// the current one; there is no Count guard, so it relies on index 1 existing, as Startup's
        /// seeding provides.
        /// </summary>
        public bool IsButtonReleased(Button in_Button)
        {
            if (!GamePadStates[0].IsConnected) { return false; }

            switch (in_Button)
            {
                case Button.A:
                    if (GamePadStates[1].Buttons.A == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.A == ButtonState.Released)
                        return true;
                    return false;
                case Button.B:
                    if (GamePadStates[1].Buttons.B == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.B == ButtonState.Released)
                        return true;
                    return false;
                case Button.X:
                    if (GamePadStates[1].Buttons.X == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.X == ButtonState.Released)
                        return true;
                    return false;
                case Button.Y:
                    if (GamePadStates[1].Buttons.Y == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.Y == ButtonState.Released)
                        return true;
                    return false;
                case Button.LB:
                    if (GamePadStates[1].Buttons.LeftShoulder == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.LeftShoulder == ButtonState.Released)
                        return true;
                    return false;
                case Button.RB:
                    if (GamePadStates[1].Buttons.RightShoulder == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.RightShoulder == ButtonState.Released)
                        return true;
                    return false;
                // The release test counts a previous value equal to the threshold as pressed and
                // needs the current one strictly below it, while IsButtonDown needs strictly above
                // it to fire.
                case Button.LT:
                    if (GamePadStates[1].Triggers.Left >= g_Constants.TriggerButtonSensitivity &&
                        GamePadStates[0].Triggers.Left < g_Constants.TriggerButtonSensitivity)
                        return true;
                    return false;
                case Button.RT:
                    if (GamePadStates[1].Triggers.Right >= g_Constants.TriggerButtonSensitivity &&
                        GamePadStates[0].Triggers.Right < g_Constants.TriggerButtonSensitivity)
                        return true;
                    return false;
                case Button.DUP:
                    if (GamePadStates[1].DPad.Up == ButtonState.Pressed &&
                        GamePadStates[0].DPad.Up == ButtonState.Released)
                        return true;
                    return false;
                case Button.DLEFT:
                    if (GamePadStates[1].DPad.Left == ButtonState.Pressed &&
                        GamePadStates[0].DPad.Left == ButtonState.Released)
                        return true;
                    return false;
                case Button.DDOWN:
                    if (GamePadStates[1].DPad.Down == ButtonState.Pressed &&
                        GamePadStates[0].DPad.Down == ButtonState.Released)
                        return true;
                    return false;
                case Button.DRIGHT:
                    if (GamePadStates[1].DPad.Right == ButtonState.Pressed &&
                        GamePadStates[0].DPad.Right == ButtonState.Released)
                        return true;
                    return false;
                case Button.START:
                    if (GamePadStates[1].Buttons.Start == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.Start == ButtonState.Released)
                        return true;
                    return false;
                case Button.BACK:
                    if (GamePadStates[1].Buttons.Back == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.Back == ButtonState.Released)
                        return true;
                    return false;
                case Button.LTCLICK:
                    if (GamePadStates[1].Buttons.LeftStick == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.LeftStick == ButtonState.Released)
                        return true;
                    return false;
                case Button.RTCLICK:
                    if (GamePadStates[1].Buttons.RightStick == ButtonState.Pressed &&
                        GamePadStates[0].Buttons.RightStick == ButtonState.Released)
                        return true;
                    return false;
                // A stick direction is released when the previous sample was at or beyond the
                // threshold and the current one has come back inside it; for example, with 0.5, Y
                // going from 0.7 to 0.2 fires.
                case Button.LTUP:  //LEFT-THUMB-STICK
                    if (GamePadStates[1].ThumbSticks.Left.Y >= g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Left.Y < g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.LTLEFT:
                    if (GamePadStates[1].ThumbSticks.Left.X <= -g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Left.X > -g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.LTDOWN:
                    if (GamePadStates[1].ThumbSticks.Left.Y <= -g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Left.Y > -g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.LTRIGHT:
                    if (GamePadStates[1].ThumbSticks.Left.X >= g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Left.X < g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.RTUP:  //RIGHT-THUMB-STICK
                    if (GamePadStates[1].ThumbSticks.Right.Y >= g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Right.Y < g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.RTLEFT:
                    if (GamePadStates[1].ThumbSticks.Right.X <= -g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Right.X > -g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.RTDOWN:
                    if (GamePadStates[1].ThumbSticks.Right.Y <= -g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Right.Y > -g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                case Button.RTRIGHT:
                    if (GamePadStates[1].ThumbSticks.Right.X >= g_Constants.StickButtonSensitivity &&
                        GamePadStates[0].ThumbSticks.Right.X < g_Constants.StickButtonSensitivity)
                        return true;
                    return false;
                // Values with no case return false.
                default:
                    return false;
            }

            
        }


        #endregion 
        #region Menu Input Convenience

        /// <summary>
        /// Fires when any mapped source has a press edge this frame; the || chain stops at the
        /// first true source, and all checks go through GET.
        /// </summary>
        public bool IsMenuInputDown(MenuInput in_MenuInput)
        {
            switch (in_MenuInput)
            {
                // Up accepts the D-pad, either stick flicked past the threshold, or the Up arrow
                // key pressed this frame.
                case MenuInput.Up:
                    return g_Controller.GET.IsButtonDown(Button.DUP) ||
                        g_Controller.GET.IsButtonDown(Button.LTUP) ||
                        g_Controller.GET.IsButtonDown(Button.RTUP) ||
                        g_Controller.GET.IsKeyDown(Keys.Up);
                case MenuInput.Down:
                    return g_Controller.GET.IsButtonDown(Button.DDOWN) ||
                        g_Controller.GET.IsButtonDown(Button.LTDOWN) ||
                        g_Controller.GET.IsButtonDown(Button.RTDOWN) ||
                        g_Controller.GET.IsKeyDown(Keys.Down);
                case MenuInput.Left:
                    return g_Controller.GET.IsButtonDown(Button.DLEFT) ||
                        g_Controller.GET.IsButtonDown(Button.LTLEFT) ||
                        g_Controller.GET.IsButtonDown(Button.RTLEFT) ||
                        g_Controller.GET.IsKeyDown(Keys.Left);
                case MenuInput.Right:
                    return g_Controller.GET.IsButtonDown(Button.DRIGHT) ||
                        g_Controller.GET.IsButtonDown(Button.LTRIGHT) ||
                        g_Controller.GET.IsButtonDown(Button.RTRIGHT) ||
                        g_Controller.GET.IsKeyDown(Keys.Right);
                // Accept here also takes Space, while IsMenuInputHeld checks only A and Enter, so
                // holding Space never reports a held Accept.
                case MenuInput.Accept:
                    return g_Controller.GET.IsButtonDown(Button.A) ||
                        g_Controller.GET.IsKeyDown(Keys.Enter) ||
                        g_Controller.GET.IsKeyDown(Keys.Space);
                // Escape is mapped to both Cancel and Pause, so one Escape press makes both
                // actions report true on the same frame.
                case MenuInput.Cancel:
                    return g_Controller.GET.IsButtonDown(Button.B) ||
                        g_Controller.GET.IsKeyDown(Keys.Escape);
                case MenuInput.Pause:
                    return g_Controller.GET.IsButtonDown(Button.START) ||
                        g_Controller.GET.IsKeyDown(Keys.Escape);
                // Reached for MAX_INPUTS or any value cast outside the enum.
                default:
                    throw new Exception(in_MenuInput + " is unknown menu input");
            }//end switch statement
        }

        /// <summary>
        /// Same source mapping as IsMenuInputDown but with the held tests, so it is true only from
        /// the second consecutive frame an input is kept down.
        /// </summary>
        public bool IsMenuInputHeld(MenuInput in_MenuInput)
        {
            switch (in_MenuInput)
            {
                case MenuInput.Up:
                    return g_Controller.GET.IsButtonHeld(Button.DUP) ||
                        g_Controller.GET.IsButtonHeld(Button.LTUP) ||
                        g_Controller.GET.IsButtonHeld(Button.RTUP) ||
                        g_Controller.GET.IsKeyHeld(Keys.Up);
                case MenuInput.Down:
                    return g_Controller.GET.IsButtonHeld(Button.DDOWN) ||
                        g_Controller.GET.IsButtonHeld(Button.LTDOWN) ||
                        g_Controller.GET.IsButtonHeld(Button.RTDOWN) ||
                        g_Controller.GET.IsKeyHeld(Keys.Down);
                case MenuInput.Left:
                    return g_Controller.GET.IsButtonHeld(Button.DLEFT) ||
                        g_Controller.GET.IsButtonHeld(Button.LTLEFT) ||
                        g_Controller.GET.IsButtonHeld(Button.RTLEFT) ||
                        g_Controller.GET.IsKeyHeld(Keys.Left);
                case MenuInput.Right:
                    return g_Controller.GET.IsButtonHeld(Button.DRIGHT) ||
                        g_Controller.GET.IsButtonHeld(Button.LTRIGHT) ||
                        g_Controller.GET.IsButtonHeld(Button.RTRIGHT) ||
                        g_Controller.GET.IsKeyHeld(Keys.Right);
                case MenuInput.Accept:
                    return g_Controller.GET.IsButtonHeld(Button.A) ||
                        g_Controller.GET.IsKeyHeld(Keys.Enter);
                case MenuInput.Cancel:
                    return g_Controller.GET.IsButtonHeld(Button.B) ||
                        g_Controller.GET.IsKeyHeld(Keys.Escape);
                // The held Pause test listens for P instead of Escape, so the keyboard key for
                // Pause differs from IsMenuInputDown.
                case MenuInput.Pause:
                    return g_Controller.GET.IsButtonHeld(Button.START) ||
                        g_Controller.GET.IsKeyHeld(Keys.P);
                default:
                    // Throws for MAX_INPUTS or an out-of-range value, like IsMenuInputDown.
                    throw new Exception(in_MenuInput + " is unknown menu input");
            }//end switch statement
        }


        #endregion
        #endregion
        #region Keyboard Controller

        /// <summary>
        /// True only when the key is down in the latest keyboard sample and was up in the one
        /// before, so it fires once per press; it needs two samples, which the first Update
        /// provides.
        /// </summary>
        public bool IsKeyDown(Keys in_Key)
        {
            if (KeyboardStates[0].IsKeyDown(in_Key))
            {
                return KeyboardStates[1].IsKeyUp(in_Key);
            }
            return false;
        }

        /// <summary>
        /// True when the key is down in both of the two latest samples; false with fewer than two
        /// samples.
        /// </summary>
        public bool IsKeyHeld(Keys in_Key) 
        {
            if (KeyboardStates.Count > 1)
            {
                if (KeyboardStates[0].IsKeyDown(in_Key))
                {
                    return KeyboardStates[1].IsKeyDown(in_Key);
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Checks only the latest sample, so it is true on every frame the key is up, not just the
        /// frame it was let go, unlike the gamepad release test.
        /// </summary>
        public bool IsKeyReleased(Keys in_Key) { return KeyboardStates[0].IsKeyUp(in_Key); }
        #endregion
        #region Mouse Controller

        /// <summary>
        /// Returns the cursor position stored by the last Update, with no window-bounds or focus
        /// check.
        /// </summary>
        public Vector2 MousePosition()
        {
	        return MousePositionOnScreen;
        }

        /// <summary>
        /// Press edge on the synthesized mouse samples, so the left button follows the right
        /// trigger's press edge and middle and right follow the gamepad X and B buttons. Inputs
        /// count only inside the back buffer bounds while the game is active.
        /// </summary>
        public bool IsButtonDown(MouseButton in_Button)
        {
            // Disables Mouse Input if Outside Game Window
            if (MouseStates[0].X >= 0 && GET.MouseStates[0].X <= g_Camera2D.Graphics.PreferredBackBufferWidth
            && MouseStates[0].Y >= 0 && MouseStates[0].Y <= g_Camera2D.Graphics.PreferredBackBufferHeight
            && g_Camera3D.GET.MainGameInstance.IsActive)
            {
                // The bounds are inclusive and read the current preferred back buffer size live:
                // for a width of 1280, X from 0 to 1280 passes and -1 does not.
                switch (in_Button)
                {
                    // The synthetic left button is Pressed only on single RT edge frames, so this
                    // is true on the same frame as IsButtonDown(Button.RT) when the cursor is in
                    // the window.
                    case MouseButton.LEFTMOUSE:
                        if (MouseStates[0].LeftButton == ButtonState.Pressed
                        && MouseStates[1].LeftButton == ButtonState.Released)
                            return true;
                        return false;

                    case MouseButton.MIDDLEMOUSE:
                        if (MouseStates[0].MiddleButton == ButtonState.Pressed
                        && MouseStates[1].MiddleButton == ButtonState.Released)
                            return true;
                        return false;

                    case MouseButton.RIGHTMOUSE:
                        if (MouseStates[0].RightButton == ButtonState.Pressed
                        && MouseStates[1].RightButton == ButtonState.Released)
                            return true;
                        return false;

                    // Update always fills both extra buttons with Released, so with samples built
                    // by Update this case and XBUTTON2 return false.
                    case MouseButton.XBUTON1:
                        if (MouseStates[0].XButton1 == ButtonState.Pressed
                        && MouseStates[1].XButton1 == ButtonState.Released)
                            return true;
                        return false;

                    case MouseButton.XBUTTON2:
                        if (MouseStates[0].XButton2 == ButtonState.Pressed
                        && MouseStates[1].XButton2 == ButtonState.Released)
                            return true;
                        return false;

                    default:
                        return false;
                }
            }
            return false;
	        
        }

        /// <summary>
        /// True when the button is pressed in both the current and previous mouse samples, under
        /// the same window and focus gate as the press test.
        /// </summary>
        public bool IsButtonHeld(MouseButton in_Button)
        {
            // Disables Mouse Input if Outside Game Window
            if (MouseStates[0].X >= 0 && GET.MouseStates[0].X <= g_Camera2D.Graphics.PreferredBackBufferWidth
            && MouseStates[0].Y >= 0 && MouseStates[0].Y <= g_Camera2D.Graphics.PreferredBackBufferHeight
            && g_Camera3D.GET.MainGameInstance.IsActive)
            {
                // Middle and right mirror the gamepad X and B buttons, so holding X on the pad
                // reports the middle mouse button as held once two consecutive samples show it.
                switch (in_Button)
                {
                    case MouseButton.LEFTMOUSE:
                        if(MouseStates[0].LeftButton == ButtonState.Pressed
                        && MouseStates[1].LeftButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.MIDDLEMOUSE:
                        if(MouseStates[0].MiddleButton == ButtonState.Pressed
                        && MouseStates[1].MiddleButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.RIGHTMOUSE:
                        if(MouseStates[0].RightButton == ButtonState.Pressed
                        && MouseStates[1].RightButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.XBUTON1:
                        if(MouseStates[0].XButton1 == ButtonState.Pressed
                        && MouseStates[1].XButton1 == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.XBUTTON2:
                        if(MouseStates[0].XButton2 == ButtonState.Pressed
                        && MouseStates[1].XButton2 == ButtonState.Pressed)
                            return true;
                        return false;

                    default:
                        return false;
                }
            }
            return false;

        }

        /// <summary>
        /// True when the button was pressed in the previous mouse sample and is released in the
        /// current one; a release while the cursor is outside the window or the game is inactive is
        /// not reported.
        /// </summary>
        public bool IsButtonReleased(MouseButton in_Button)
        {
            // Disables Mouse Input if Outside Game Window
            if (MouseStates[0].X >= 0 && GET.MouseStates[0].X <= g_Camera2D.Graphics.PreferredBackBufferWidth
            && MouseStates[0].Y >= 0 && MouseStates[0].Y <= g_Camera2D.Graphics.PreferredBackBufferHeight
            && g_Camera3D.GET.MainGameInstance.IsActive)
            {
                switch (in_Button)
                {
                    // Since the synthetic left button drops back to Released on the next Update,
                    // this fires on the frame right after each right-trigger press edge.
                    case MouseButton.LEFTMOUSE:
                        if (MouseStates[0].LeftButton == ButtonState.Released
                        && MouseStates[1].LeftButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.MIDDLEMOUSE:
                        if (MouseStates[0].MiddleButton == ButtonState.Released
                        && MouseStates[1].MiddleButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.RIGHTMOUSE:
                        if (MouseStates[0].RightButton == ButtonState.Released
                        && MouseStates[1].RightButton == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.XBUTON1:
                        if (MouseStates[0].XButton1 == ButtonState.Released
                        && MouseStates[1].XButton1 == ButtonState.Pressed)
                            return true;
                        return false;

                    case MouseButton.XBUTTON2:
                        if (MouseStates[0].XButton2 == ButtonState.Released
                        && MouseStates[1].XButton2 == ButtonState.Pressed)
                            return true;
                        return false;

                    default:
                        return false;
                }
            }
            return false;
        }

        #endregion
    }
}
