using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace NORTALOR.MATH
{
    /// <summary>
    /// This class is for generic Math-Related functions.
    /// </summary>
    public class PeldezaMath
    {
        /// <summary>
        /// The Singleton Instance of this Class.
        /// </summary>
        private static readonly PeldezaMath instance = new PeldezaMath();

        /// <summary>
        /// Specifies whether we are using a non-random seed when generating random numbers.
        /// </summary>
        private const bool UseNonRandomSeed = true;

        /// <summary>
        /// The Random Number Generator.
        /// </summary>
        public static Random Rand;

        /// <summary>
        /// The Random Seed Used.
        /// </summary>
        private readonly int RandomSeed = 1337;

        /// <summary>
        /// Default Private Constructor.  This is used when this is a singleton.
        /// </summary>
        private PeldezaMath()
        {
            // The fixed seed of 1337 makes every run produce the same random sequence. Rand is
            // assigned only here, when the static instance field is initialised, and every Random
            // helper below shares this one generator.
            Rand = new Random(RandomSeed);
        }

        #region Random Number Generator Methods.

        /// <summary>
        /// Returns a random double between the in_min and in_max.
        /// </summary>
        /// <param name="in_Min">Minimum Boundary.</param>
        /// <param name="in_Max">Maximum Boundary.</param>
        /// <returns>A Random Double.</returns>
        public static double RandomDouble(double in_Min, double in_Max)
        {
            // NextDouble is in [0, 1), so the result is in [in_Min, in_Max). For example, min 2
            // and max 6 with a draw of 0.5 gives 4.
            return (Rand.NextDouble() * (in_Max - in_Min) + in_Min);
        }

        /// <summary>
        /// Returns a random double between 0.0 and in_max.
        /// </summary>
        /// <param name="in_Max">Maximum Bounadary.</param>
        /// <returns>A Random Double.</returns>
        public static double RandomDouble(double in_Max)
        {
            return (Rand.NextDouble() * in_Max);
        }

        /// <summary>
        /// Returns a random double between 0.0 and max double.
        /// </summary>
        /// <returns>A Random Double.</returns>
        public static double RandomDouble()
        {
            return (Rand.NextDouble() * double.MaxValue);
        }


        /// <summary>
        /// Returns a random float between the in_min and in_max.
        /// </summary>
        /// <param name="in_Min">Minimum Boundary.</param>
        /// <param name="in_Max">Maximum Boundary.</param>
        /// <returns>A Random Float.</returns>
        public static float RandomFloat(float in_Min, float in_Max)
        {
            return (((float)Rand.NextDouble()) * (in_Max - in_Min) + in_Min);
        }

        /// <summary>
        /// Returns a random float between 0.0f and in_max.
        /// </summary>
        /// <param name="in_Max">Maximum Bounadary.</param>
        /// <returns>A Random Float.</returns>
        public static float RandomFloat(float in_Max)
        {
            return (((float)Rand.NextDouble()) * in_Max);
        }

        /// <summary>
        /// Returns a random float between 0.0f and max float.
        /// </summary>
        /// <returns>A Random Float.</returns>
        public static float RandomFloat()
        {
            return (((float)Rand.NextDouble()) * float.MaxValue);
        }


        /// <summary>
        /// Returns a random int between the in_min and in_max.
        /// </summary>
        /// <param name="in_Min">Minimum Boundary.</param>
        /// <param name="in_Max">Maximum Boundary.</param>
        /// <returns>A Random Int.</returns>
        public static int RandomInt(int in_Min, int in_Max)
        {
            // Random.Next excludes its upper bound, so the +1 makes in_Max itself a possible
            // result. For example, (1, 6) returns 1 to 6 inclusive. Passing int.MaxValue as in_Max
            // overflows the +1.
            return Rand.Next(in_Min, in_Max + 1);
        }

        /// <summary>
        /// Returns a random int between 0.0 and in_max.
        /// </summary>
        /// <param name="in_Max">Maximum Bounadary.</param>
        /// <returns>A Random Int.</returns>
        public static int RandomInt(int in_Max)
        {
            // The +1 makes in_Max reachable, so RandomInt(3) returns 0 to 3. in_Max must be at
            // least -1 for Random.Next to accept the bound.
            return Rand.Next(in_Max + 1);
        }

        /// <summary>
        /// Returns a random int between 0 and max int.
        /// </summary>
        /// <returns>A Random Int.</returns>
        public static int RandomInt()
        {
            return Rand.Next();
        }


        /// <summary>
        /// Returns a random angle in radians between 0.0f and 2*PI
        /// </summary>
        /// <returns>A Random Radian Angle.</returns>
        public static float RandomAngleRadians()
        {
            // The result is in [0, 2*PI); the full turn itself is never returned.
            return (float)(Rand.NextDouble() * MathHelper.TwoPi);
        }

        /// <summary>
        /// Returns a random angle in degrees between 0.0f and 360.0f
        /// </summary>
        /// <returns>A Random Degree Angle.</returns>
        public static float RandomAngleDegrees()
        {
            return (float)(Rand.NextDouble() * 360.0f);
        }

        /// <summary>
        /// Returns a random vector that falls between (-in_max, -in_max) and (in_max, in_max).
        /// </summary>
        /// <param name="in_Max">Maximum boundaries for BOTH X and Y.</param>
        /// <returns>Random Vector.</returns>
        public static Vector2 RandomVector(float in_Max)
        {
            Vector2 reval = Vector2.Zero;
            // Multiplying by twice in_Max and then subtracting in_Max centres the range on zero.
            // For example, in_Max 10 and a draw of 0.25 gives -5.
            reval.X = (float)Rand.NextDouble() * (in_Max + in_Max) - in_Max;
            reval.Y = (float)Rand.NextDouble() * (in_Max + in_Max) - in_Max;
            return reval;
        }

        /// <summary>
        /// Returns a random vector that falls between (in_min, in_min) and (in_max, in_max).
        /// </summary>
        /// <param name="in_Max">Maximum boundaries for BOTH X and Y.</param>
        /// <param name="in_Min">Minimum boundaries for BOTH X and Y.</param>
        /// <returns>Random Vector.</returns>
        public static Vector2 RandomVector(float in_Max, float in_Min)
        {
            Vector2 reval = Vector2.Zero;
            // The parameter order is (max, min), the reverse of RandomFloat. Both axes are drawn
            // independently from the same range.
            reval.X = (float)Rand.NextDouble() * (in_Max - in_Min) + in_Min;
            reval.Y = (float)Rand.NextDouble() * (in_Max - in_Min) + in_Min;
            return reval;
        }

        /// <summary>
        /// Returns a random byte
        /// </summary>
        /// <param name="min">Minimum.</param>
        /// <param name="max">Maximum.</param>
        /// <returns>Random Byte.</returns>
        public static byte GetRandomByte(byte min, byte max)
        {
            // Unlike RandomInt, the upper bound here is exclusive, so (0, 255) never returns 255.
            return (byte)(Rand.Next(min, max));
        }

        /// <summary>
        /// Returns a Random Vector3 with bounds.
        /// </summary>
        /// <param name="min">Min.</param>
        /// <param name="max">Max.</param>
        /// <returns>Vector 3.</returns>
        public static Vector3 GetRandomVector3(float min, float max)
        {
            return new Vector3(RandomFloat(min, max), RandomFloat(min, max), RandomFloat(min, max));
        }

        /// <summary>
        /// Returns a random color of which the RGB values fall between 0.25 and 1.0.
        /// </summary>
        public static Color RandomColor
        {
            get{
                // The lower bound of 0.25 keeps each channel at least a quarter bright, so the
                // colour is never near black.
                return new Color(new Vector3(RandomFloat(0.25f, 1.0f),RandomFloat(0.25f, 1.0f),RandomFloat(0.25f, 1.0f)));
            }
        }

        /// <summary>
        /// Returns a random vector which is normalized.
        /// </summary>
        public static Vector3 RandomNormalVector3
        {
            get
            {
                // Each component is drawn from a cube and then normalised, so the directions are
                // not spread evenly over the sphere.
                Vector3 tmp = new Vector3(RandomFloat(-1.0f, 1.0f), RandomFloat(-1.0f, 1.0f), RandomFloat(-1.0f, 1.0f));
                tmp.Normalize();
                return tmp;
            }
        }

        #endregion

        #region Angles.
        /// <summary>
        /// If the angle in Radians > 2*PI or < 0 then this will wrap the angle all the way 
        /// around to it's correct representation.  This is a reference parameter.
        /// </summary>
        /// <param name="in_AngleRadians">The Angle.</param>
        public static void RadianWrapAngle(ref float in_AngleRadians)
        {
            // Each loop adds or subtracts one full turn at a time, so very large magnitudes take
            // many iterations. The result lies in [0, 2*PI], and exactly 2*PI is left as it is.
            while (in_AngleRadians < 0.0f)
            {
                in_AngleRadians += MathHelper.TwoPi;
            }

            while (in_AngleRadians > MathHelper.TwoPi)
            {
                in_AngleRadians -= MathHelper.TwoPi;
            }
        }

        /// <summary>
        /// If the angle in Degrees > 360 or < 0 then this will wrap the angle all the way 
        /// around to it's correct representation. This is a reference parameter.
        /// </summary>
        /// <param name="in_AngleDegrees">The Angle.</param>
        public static void DegreeWrapAngle(ref float in_AngleDegrees)
        {
            // Because this loop uses <= and the next uses >=, an input of 0 goes to 360 and then
            // back to 0. The result always lies in [0, 360). For example, -30 becomes 330 and 725
            // becomes 5.
            while (in_AngleDegrees <= 0.0f)
            {
                in_AngleDegrees += 360.0f;
            }

            while (in_AngleDegrees >= 360.0f)
            {
                in_AngleDegrees -= 360;
            }
        }

        /// <summary>
        /// If you have a vector that's pointing somewhere, this should work out the angle in radians.
        /// </summary>
        /// <param name="in_Vector">The Vector you want to find the angle of.</param>
        /// <returns>The angle itself.</returns>
        public static float RadianGetAngle(Vector2 in_Vector)
        {
            // Atan2 returns a value in (-PI, PI], measured from +X towards +Y. A zero vector gives
            // 0.
            return (float)Math.Atan2(in_Vector.Y, in_Vector.X);
        }

        /// <summary>
        /// If you have a vector that's pointing somewhere, this should work out the angle in degrees.
        /// </summary>
        /// <param name="Vector">The Vector you want to find the angle of.</param>
        /// <returns>The angle itself, in degrees.</returns>
        public static float DegreeGetAngle(Vector2 Vector)
        {
            return MathHelper.ToDegrees((float)Math.Atan2(Vector.Y, Vector.X));
        }

        /// <summary>
        /// This will generate a normalized directional vector that'll point in the direction of the angle, in Radians.
        /// </summary>
        /// <param name="in_AngleRadians">Angle in which to generate an offset for.</param>
        /// <param name="in_Speed">The offset.</param>
        /// <returns>Offset.</returns>
        public static Vector2 RadianGetOffset(float in_AngleRadians, float in_Speed)
        {
            Vector2 reval = Vector2.Zero;
            // Angle 0 points along +Y, and the angle turns towards -X. For example, 0 gives (0, 1)
            // and PI/2 gives (-1, 0), each multiplied by in_Speed. This is not the same convention
            // as RadianGetAngle.
            reval.X = (float)(-Math.Sin(in_AngleRadians));
            reval.Y = (float)((Math.Cos(in_AngleRadians)));

            reval.Normalize();
            return reval * in_Speed;
        }

        /// <summary>
        /// This will generate a normalized directional vector that'll point in the direction of the angle, in Degrees.
        /// </summary>
        /// <param name="in_AngleDegrees">Angle in which to generate an offset for.</param>
        /// <param name="in_Speed">The offset.</param>
        /// <returns>Offset.</returns>
        public static Vector2 DegreeGetOffset(float in_AngleDegrees, float in_Speed)
        {
            Vector2 reval = Vector2.Zero;
            // The parameter is reused to hold the angle in radians. From here on the method
            // matches RadianGetOffset.
            in_AngleDegrees = MathHelper.ToRadians(in_AngleDegrees);
            reval.X = (float)(-Math.Sin(in_AngleDegrees));
            reval.Y = (float)((Math.Cos(in_AngleDegrees)));

            reval.Normalize();
            return reval * in_Speed;
        }

        /// <summary>
        /// Turns us from an angle to a desired angle at a given turning speed in RADIANS.
        /// </summary>
        /// <param name="in_CurrentAngle">Current Angle.</param>
        /// <param name="in_DesiredAngle">Desired Angle.</param>
        /// <param name="in_TurnSpeed">Turning Speed.</param>
        public static void RadianChangeDirection(ref float in_CurrentAngle, float in_DesiredAngle, float in_TurnSpeed)
        {
            float angle = in_CurrentAngle - in_DesiredAngle;

            // Once the remaining difference is smaller than one step, the angle snaps to the
            // target instead of overshooting it. Any other call moves in_CurrentAngle by exactly
            // in_TurnSpeed, and the result is not wrapped.
            if (Math.Abs(angle) < in_TurnSpeed)
            {
                in_CurrentAngle = in_DesiredAngle;
                return;
            }
            else
            {
                if (angle > Math.PI)
                    angle += MathHelper.TwoPi;
                else if (angle < -Math.PI)
                    angle -= MathHelper.TwoPi;

                if (angle > 0.0)
                {
                    if (angle < Math.PI)
                        in_CurrentAngle -= in_TurnSpeed;
                    else
                        in_CurrentAngle += in_TurnSpeed;
                }
                else
                {
                    if (angle > -Math.PI)
                        in_CurrentAngle += in_TurnSpeed;
                    else
                        in_CurrentAngle -= in_TurnSpeed;
                }
            }
        }

        /// <summary>
        /// Changes the Angle's direction from the current angle to the desired angle, in Degrees.
        /// </summary>
        /// <param name="in_CurrentAngle">Current angle.</param>
        /// <param name="in_DesiredAngle">Desired angle.</param>
        /// <param name="in_TurnSpeed">Speed at which to turn.</param>
        public static void DegreeChangeDirection(ref float in_CurrentAngle, float in_DesiredAngle, float in_TurnSpeed)
        {
            float angle = in_CurrentAngle - in_DesiredAngle;

            // Once the remaining difference is smaller than one step, the angle snaps to the
            // target. Any other call moves the angle by exactly in_TurnSpeed degrees, and the
            // result is not wrapped into [0, 360).
            if (Math.Abs(angle) < in_TurnSpeed)
            {
                in_CurrentAngle = in_DesiredAngle;
                return;
            }
            else
            {
                if (angle > 180.0f)
                    angle += 360.0f;
                else if (angle < -180.0f)
                    angle -= 360.0f;

                if (angle > 0.0)
                {
                    if (angle < 180.0f)
                        in_CurrentAngle -= in_TurnSpeed;
                    else
                        in_CurrentAngle += in_TurnSpeed;
                }
                else
                {
                    if (angle > -180.0f)
                        in_CurrentAngle += in_TurnSpeed;
                    else
                        in_CurrentAngle -= in_TurnSpeed;
                }
            }
        }

        /// <summary>
        /// Calculates the Angle, in radians, of where a given point would be, assuming you were the 
        /// origin, and it's on a cartesian plane.  Using this you could make something rotate towards 
        /// the cursor, for example.
        /// </summary>
        /// <param name="in_MyPosition">Where I'm at currently.</param>
        /// <param name="in_otherPosition">What point we want to know the angle of, relevent to the 'in_MyPosition'.</param>
        /// <returns>Angle of the Position reletive to you.</returns>
        public static float AngleRadianReleventTo(Vector2 in_MyPosition, Vector2 in_otherPosition)
        {
            // The other point is shifted so that in_MyPosition becomes the origin. The angle is
            // then measured from +X in (-PI, PI].
            in_otherPosition -= in_MyPosition;
            
            // Calculate the rotation.
            return (float)Math.Atan2(in_otherPosition.Y, in_otherPosition.X);
        }

        /// <summary>
        /// Calculates the Angle, in Degrees, of where a given point would be, assuming you were the 
        /// origin, and it's on a cartesian plane.  Using this you could make something rotate towards 
        /// the cursor, for example.
        /// </summary>
        /// <param name="in_MyPosition">Where I'm at currently.</param>
        /// <param name="in_OtherPosition">What point we want to know the angle of, relevent to the 'in_MyPosition'.</param>
        /// <returns>Angle of the Position reletive to you.</returns>
        public static float AngleDegreeReleventTo(Vector2 in_MyPosition, Vector2 in_OtherPosition)
        {
            in_OtherPosition -= in_MyPosition;

            // Calculate the rotation.
            return MathHelper.ToDegrees((float)Math.Atan2(in_OtherPosition.Y, in_OtherPosition.X));
        }

        /// <summary>
        /// This will interpret a position based on a 'bounds' and if it's location goes out of those bounds,
        /// It'll be repositioned based on which way it went offscreen.
        /// 
        /// If the position is less than 0, it'll be re positioned to be a little in from the right/bottom, etc.
        /// 
        /// If the position is further than the bounds, it'll reset it to a bit in from the left/top.
        /// </summary>
        /// <param name="in_Position">Position in which to interpret.</param>
        /// <param name="in_Bounds">The given boundaries.</param>
        public static void WrapPosition(ref Vector2 in_Position, Vector2 in_Bounds)
        {
            if (in_Position.X < 0)
            {
                // Only one wrap is applied per axis. With bounds of 800, -5 becomes 795 and 810
                // becomes 10, but -900 stays negative. Values exactly at 0 or at the bound are
                // left unchanged.
                in_Position.X = in_Bounds.X + in_Position.X;
            }
            else if (in_Position.X > in_Bounds.X)
            {
                in_Position.X = in_Position.X - in_Bounds.X;
            }

            if (in_Position.Y < 0)
            {
                in_Position.Y = in_Bounds.Y + in_Position.Y;
            }
            else if (in_Position.Y > in_Bounds.Y)
            {
                in_Position.Y = in_Position.Y - in_Bounds.Y;
            }
        }
        #endregion

        #region Mathematical Data (Percentages and Lerping. (
        /// <summary>
        /// This will turn our value into a percentage (depending on the in_MaxValue passed as a paramter)
        /// and then overwrite our value to be the percenetage.
        /// </summary>
        /// <param name="in_MaxValue">Value used to calculate the percentage.</param>
        /// <param name="in_ToNormalise">Value that should be 'normalised', so would overwrite with it's new 'percentage'.</param>
        public static void Percent(float in_MaxValue, ref float in_ToNormalise)
        {
            // A zero maximum yields 1 instead of dividing by zero. Otherwise the result is the
            // plain ratio, for example 30 of 120 gives 0.25. Values above the maximum give more
            // than 1.
            if (in_MaxValue == 0)
            {
                in_ToNormalise = 1.0f;
            }
            else
            {
                in_ToNormalise = in_ToNormalise / in_MaxValue;
            }
        }

        /// <summary>
        /// This will turn our value into a percentage (depending on the in_MaxValue passed as a paramter)
        /// and then overwrite our value to be the percenetage.  This is a 'functional' version instead
        /// of a OOP version.
        /// </summary>
        /// <param name="in_MaxValue">Value used to calculate the percentage.</param>
        /// <param name="in_ToNormalise">Value that should be 'normalised', so would overwrite with it's new 'percentage'.</param>
        public static float Percent(float in_MaxValue, float in_ToNormalise)
        {
            if (in_MaxValue == 0)
            {
                return 1.0f;
            }
            else
            {
                in_ToNormalise = in_ToNormalise / in_MaxValue;
                return in_ToNormalise;
            }
        }


        /// <summary>
        /// This will turn our value into a percentage (depending on the in_MaxValue passed as a paramter)
        /// and then overwrite our value to be the percenetage, EXCEPT if it's above 1.0f, in which case it will
        /// cap at 1.0f.
        /// </summary>
        /// <param name="in_MaxValue">Value used to calculate the percentage.</param>
        /// <param name="in_ToNormalise">Value that should be 'normalised', so would overwrite with it's new 'percentage'.</param>
        public static void PercentMultiplierCapped(float in_MaxValue, ref float in_ToNormalise)
        {
            // The result is clamped only from above. For example, 150 of 100 gives 1, but a
            // negative value stays negative. A zero maximum yields 1.
            if (in_MaxValue == 0)
            {
                in_ToNormalise = 1.0f;
            }
            else
            {
                in_ToNormalise = in_ToNormalise / in_MaxValue;

                if (in_ToNormalise > 1.0f)
                {
                    in_ToNormalise = 1.0f;
                }
            }
        }

        /// <summary>
        /// This will turn our value into a percentage (depending on the in_MaxValue passed as a paramter)
        /// and then overwrite our value to be the percenetage, EXCEPT if it's above 1.0f, in which case it will
        /// cap at 1.0f.  This is a 'functional' version instead of a OOP version.
        /// </summary>
        /// <param name="in_MaxValue">Value used to calculate the percentage.</param>
        /// <param name="in_ToNormalise">Value that should be 'normalised', so would overwrite with it's new 'percentage'.</param>
        public static float PercentMultiplierCapped(float in_MaxValue, float in_ToNormalise)
        {
            if (in_MaxValue == 0)
            {
                return 1.0f;
            }
            else
            {
                in_ToNormalise = in_ToNormalise / in_MaxValue;

                if (in_ToNormalise > 1.0f)
                {
                    in_ToNormalise = 1.0f;
                }

                return in_ToNormalise;
            }
        }

        /// <summary>
        /// Will 'tween' a value towards another value by a given amount.  For example, if you wanted to 
        /// increment a value of 60, towards 120, with increments of 2, you could call this function and 
        /// pass in '60' as the FROM parameter, 120 as the TO paramter, and 2 as the AMOUNT parameter and it
        /// would sort out the adjustment for you.
        /// </summary>
        /// <param name="in_FromValue">What to from.</param>
        /// <param name="in_TargetValue">What to to.</param>
        /// <param name="in_Amount">Incremental change.</param>
        public static void TweenTowards(ref float in_FromValue, float in_TargetValue, float in_Amount)
        {
            // A value already equal to the target is left untouched. Overshoot is clamped, so with
            // 60 towards 120 by 2 the value steps 60, 62, and so on, and 119 becomes 120 rather
            // than 121. in_Amount is expected to be positive.
            if (in_FromValue > in_TargetValue)
            {
                in_FromValue -= in_Amount;
                if (in_FromValue < in_TargetValue) in_FromValue = in_TargetValue;
            }
            else if (in_FromValue < in_TargetValue)
            {
                in_FromValue += in_Amount;
                if (in_FromValue > in_TargetValue) in_FromValue = in_TargetValue;
            }
        }

        /// <summary>
        /// Will 'tween' a value towards another value by a given amount.  For example, if you wanted to 
        /// increment a value of 60, towards 120, with increments of 2, you could call this function and 
        /// pass in '60' as the FROM parameter, 120 as the TO paramter, and 2 as the AMOUNT parameter and it
        /// would sort out the adjustment for you.
        /// </summary>
        /// <param name="in_FromValue">What to from.</param>
        /// <param name="in_TargetValue">What to to.</param>
        /// <param name="in_Amount">Incremental change.</param>
        public static float TweenTowards(float in_FromValue, float in_TargetValue, float in_Amount)
        {
            // This has the same stepping and clamping as the ref overload but returns the new
            // value instead. When from equals target, the value comes back unchanged.
            if (in_FromValue > in_TargetValue)
            {
                in_FromValue -= in_Amount;
                if (in_FromValue < in_TargetValue) in_FromValue = in_TargetValue;
                return in_FromValue;
            }
            else if (in_FromValue < in_TargetValue)
            {
                in_FromValue += in_Amount;
                if (in_FromValue > in_TargetValue) in_FromValue = in_TargetValue;
                return in_FromValue;
            }

            return in_FromValue;
        }

        /// <summary>
        /// Will 'tween' a value towards another value by a given amount.  For example, if you wanted to 
        /// increment a value of 60, towards 120, with increments of 2, you could call this function and 
        /// pass in '60' as the FROM parameter, 120 as the TO paramter, and 2 as the AMOUNT parameter and it
        /// would sort out the adjustment for you.
        /// </summary>
        /// <param name="in_FromValue">What to from.</param>
        /// <param name="in_TargetValue">What to to.</param>
        /// <param name="in_Amount">Incremental change.</param>
        public static void TweenTowardsByte(ref byte in_FromValue, byte in_TargetValue, byte in_Amount)
        {
            if (in_FromValue > in_TargetValue)
            {
                // The step is taken on ints and kept within 0 to 255 before it goes back to a
                // byte, so it cannot wrap; the check below then stops it at the target.
                in_FromValue = (byte)Math.Max(in_FromValue - in_Amount, 0);
                if (in_FromValue < in_TargetValue) in_FromValue = in_TargetValue;
            }
            else if (in_FromValue < in_TargetValue)
            {
                in_FromValue = (byte)Math.Min(in_FromValue + in_Amount, 255);
                if (in_FromValue > in_TargetValue) in_FromValue = in_TargetValue;
            }
        }
        #endregion

        #region Distances

        /// <summary>
        /// This will give us the distance between two vectors.
        /// NOTE:  This is good for comparing distances, but not actually using, if you
        /// need cheaper distance calculations.
        /// </summary>
        /// <param name="in_LeftPos">Vector 1.</param>
        /// <param name="in_RightPos">Vector 2.</param>
        /// <returns>Float Value.</returns>
        public static float GetComparitiveDistance(Vector2 in_LeftPos, Vector2 in_RightPos)
        {
            // The squared distance avoids a square root. Because the ordering of distances is
            // preserved, it is suitable only for comparing them, not for use as a length. For
            // example, points 3 and 4 apart on the two axes give 25, not 5.
            return Vector2.DistanceSquared(in_LeftPos, in_RightPos);
        }

        /// <summary>
        /// This will give us the actual distance between two vectors.  This is more
        /// expensive than the COMPARITIVE.
        /// </summary>
        /// <param name="in_LeftPos">Vector 1.</param>
        /// <param name="in_RightPos">Vector 2.</param>
        /// <returns>Float Value.</returns>
        public static float GetActualDistance(Vector2 in_LeftPos, Vector2 in_RightPos)
        {
            return Vector2.Distance(in_LeftPos, in_RightPos);
        }
        #endregion

        #region Collision Detection
        /// <summary>
        /// This will given us the angle between two vectors in radians (useful for things
        /// like collision detection).
        /// </summary>
        /// <param name="vec1">Vector 1.</param>
        /// <param name="vec2">Vector 2.</param>
        /// <returns>Radians.</returns>
        public static float GetAngleBetweenVectors(Vector3 vec1, Vector3 vec2)
        {
            // Both vectors must be unit length. The dot product is then the cosine of the angle,
            // and a dot outside [-1, 1] makes Acos return NaN.
            return (float)Math.Acos(Vector3.Dot(vec1, vec2));
        }

        /// <summary>
        /// Returns the smallest distance between a point and a line.
        /// </summary>
        /// <param name="point">The point.</param>
        /// <param name="linePos1">Position 1 On Line.</param>
        /// <param name="linePos2">Position 2 On Line.</param>
        /// <returns>Smallest Distance.</returns>
        public static float DistanceToLine(Vector3 point, Vector3 linePos1, Vector3 linePos2)
        {
            Vector3 w = linePos2 - linePos1;
            Vector3 v = linePos1 - point;

            // The cross product's length is the parallelogram area, and dividing by the base
            // length gives its height, which is the distance to the infinite line through both
            // points. If the two line points coincide, this divides by zero.
            return Vector3.Cross(w, v).Length() / w.Length();
        }

        /// <summary>
        /// Returns the smallest SIGNED distance between a plane and a point.
        /// </summary>
        /// <param name="point">Point.</param>
        /// <param name="planePosition">A point on the plane.</param>
        /// <param name="planeNormal">The normal on the plane.</param>
        /// <returns>Signed Distance.</returns>
        public static float SignedDistanceToPlane(Vector3 point, Vector3 planePosition, Vector3 planeNormal)
        {
            Vector3 v = planePosition - point;
            // The sign depends on the side of the plane. A point on the side the normal faces
            // gives a negative value, because v points from the point towards the plane. The
            // magnitude is a true distance only when planeNormal has unit length.
            return Vector3.Dot(planeNormal, v);
        }
        #endregion
    }
}
