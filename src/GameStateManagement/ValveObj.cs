/*
 * Animates one spinning valve sprite that cycles through Closed, Opening, Open and Closing without
 * end. Update moves the state machine on once per frame: it waits out a random pause, then ramps a
 * spin speed up, holds it, and ramps it down again. It derives PercentOpen and PercentClosed from
 * how far the valve has turned. Render draws the valve texture held by MainMenuScreen.GET at the
 * current angle, so Update should run first each frame for the drawn angle and percentages to
 * match.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using NORTALOR.MATH;
using NORTALOR.RENDERING_2D;

namespace GameStateManagement
{
    internal class ValveObj
    {
        public ValveState State;
        public float Rotation;

        /// <summary>
        /// Angular speed in radians per second; it changes by a fixed 0.1 on each Update call, so
        /// how fast it ramps depends on the frame rate.
        /// </summary>
        public float RotationVelocity;

        /// <summary>
        /// Seconds left to wait in Open or Closed before the next swap; it is zero after
        /// construction, so the first Update moves a new valve straight into Opening.
        /// </summary>
        public float TimeTillStartSwap;

        /// <summary>
        /// Radians turned since the current Opening or Closing began, counted upward in both
        /// directions; it is reset to zero at each swap and picks the ramp phase and the
        /// percentages.
        /// </summary>
        public float TurnsMade;

        private readonly bool IsBackward;

        public Vector2 Position;

        public float PercentOpen;
        public float PercentClosed;

        public ValveObj(Vector2 in_Position, bool in_Backward)
        {
            // Each valve starts at its own random angle between 0 and 2π radians.
            Rotation = PeldezaMath.RandomFloat(0f, MathHelper.TwoPi);
            RotationVelocity = 0;

            TimeTillStartSwap = 0;

            TurnsMade = 0;

            State = ValveState.Closed;

            Position = in_Position;

            IsBackward = in_Backward;
        }

        public void Update(GameTime in_GameTime)
        {
            switch (State)
            {
                case (ValveState.Open):
                    {
                        TimeTillStartSwap -= (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                        if (TimeTillStartSwap <= 0)
                        {
                            State = ValveState.Closing;
                            RotationVelocity = 0;
                            TurnsMade = 0;
                        }

                        PercentOpen = 1;
                        PercentClosed = 0;
                        break;
                    }

                case (ValveState.Closed):
                    {
                        TimeTillStartSwap -= (float)in_GameTime.ElapsedGameTime.TotalSeconds;

                        if (TimeTillStartSwap <= 0)
                        {
                            State = ValveState.Opening;
                            RotationVelocity = 0;
                            TurnsMade = 0;
                        }

                        PercentOpen = 0;
                        PercentClosed = 1;
                        break;
                    }

                case (ValveState.Opening):
                    {
                        // Speed rises while under 8 radians turned, holds from 8 to 16, and falls
                        // after 16. At 60 updates a second it passes 8 after about 98 updates
                        // (0.1·n(n+1)/120 ≥ 8), at roughly 9.8 rad/s. The fall mirrors the rise,
                        // so TurnsMade ends close to 24 and PercentOpen close to 1.
                        if (TurnsMade < 8)
                        {
                            RotationVelocity += 0.1f;
                        }
                        else if (TurnsMade > 16)
                        {
                            RotationVelocity -= 0.1f;
                        }
                        // Clamping to exactly zero is what lets the equality test below end the
                        // phase; it can only happen while falling, since the first Opening update
                        // already lifts the speed to 0.1.
                        if (RotationVelocity < 0)
                        {
                            RotationVelocity = 0;
                        }

                        Rotation += (((float)in_GameTime.ElapsedGameTime.TotalSeconds)*RotationVelocity);
                        TurnsMade += (((float)in_GameTime.ElapsedGameTime.TotalSeconds)*RotationVelocity);

                        if(RotationVelocity == 0) {
                            State = ValveState.Open;
                            TimeTillStartSwap = PeldezaMath.RandomFloat(0f, 4f);
                        }

                        // 24 radians counts as full travel; once Open, the values are pinned to
                        // exactly 1 and 0.
                        PercentOpen = TurnsMade / 24;
                        PercentClosed = 1- (TurnsMade / 24);
                        break;
                    }

                case (ValveState.Closing):
                    {
                        if (TurnsMade < 8)
                        {
                            RotationVelocity += 0.1f;
                        }
                        else if (TurnsMade > 16)
                        {
                            RotationVelocity -= 0.1f;
                        }
                        if (RotationVelocity < 0)
                        {
                            RotationVelocity = 0;
                        }
                        // The angle turns the opposite way to Opening, but TurnsMade still grows,
                        // so the same 8, 16 and 24 thresholds apply.
                        Rotation -= (((float)in_GameTime.ElapsedGameTime.TotalSeconds) * RotationVelocity);
                        TurnsMade += (((float)in_GameTime.ElapsedGameTime.TotalSeconds) * RotationVelocity);

                        if (RotationVelocity == 0)
                        {
                            State = ValveState.Closed;
                            TimeTillStartSwap = PeldezaMath.RandomFloat(0f, 4f);
                        }

                        PercentClosed = TurnsMade / 24;
                        PercentOpen = 1 - (TurnsMade / 24);
                            break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        /// <summary>
        /// Begins and ends its own SpriteBatch pass, so it must not be called while that batch is
        /// already begun; TransitionAlpha fades an untinted white draw.
        /// </summary>
        public void Render(byte TransitionAlpha) {

            g_Camera2D.SpriteBatch.Begin();

            if (IsBackward) {
                // Drawn at 0.7 scale around the texture's centre so it spins in place; backward
                // valves use the angle as is and the others negate it, so the two kinds turn in
                // opposite directions.
                g_Camera2D.SpriteBatch.Draw(MainMenuScreen.GET.Valve, 
                                            Position, 
                                            null, 
                                            new Color(255, 
                                                       255, 
                                                       255, 
                                                       TransitionAlpha),
                                                       Rotation, 
                                                       new Vector2((MainMenuScreen.GET.Valve.Width / 2f), 
                                                       (MainMenuScreen.GET.Valve.Height / 2f)), 
                                                       0.7f, 
                                                       SpriteEffects.None, 
                                                       0f);
            }
            else 
            {
                g_Camera2D.SpriteBatch.Draw(MainMenuScreen.GET.Valve, 
                                            Position, 
                                            null, 
                                            new Color(255, 
                                                       255, 
                                                       255, 
                                                       TransitionAlpha), 
                                                       -Rotation, 
                                                       new Vector2((MainMenuScreen.GET.Valve.Width / 2f), 
                                                       (MainMenuScreen.GET.Valve.Height / 2f)), 
                                                       0.7f, 
                                                       SpriteEffects.None,
                                                       0f);
            }
            
            g_Camera2D.SpriteBatch.End();
        }
    }
}
