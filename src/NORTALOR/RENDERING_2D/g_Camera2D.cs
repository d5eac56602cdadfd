/*
 * Draws 2D graphics through one shared SpriteBatch, held entirely in static fields. Startup must
 * run first: it stores the device, creates the SpriteBatch, resets the camera values and builds
 * the first Transform. Each frame, a Begin call opens the batch, the Render helpers queue draws,
 * and EndRender closes it. SpritebatchEnabled keeps a second Begin or an unmatched End from
 * reaching the SpriteBatch. Camera passes draw through Transform, which Update rebuilds from Scale
 * and Position, while HUD passes draw in raw viewport pixels. Lines, boxes and circles are built
 * from single-dot draws of the content loader's WhiteDot texture.
 */
using System;
using System.Globalization;

using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

using NORTALOR.OUTPUT;
using NORTALOR.CONTENT;

namespace NORTALOR.RENDERING_2D
{
    public class g_Camera2D
    {
        #region 2D Camera variables/properties

        /// <summary>
        /// The private constructor allows only this one instance, and every member is static, so
        /// callers use the type name and the instance carries no state.
        /// </summary>
        public static readonly g_Camera2D GET = new g_Camera2D();

        /// <summary>
        /// UpdateTransform reads this device's viewport on every call, so Startup must assign it
        /// before Update or any Begin runs.
        /// </summary>
        public static GraphicsDevice Device;

        public static float ScreenHeight;

        /// <summary>
        /// The two Div2 fields are computed once in Reset, giving 640 and 360 from 1280 and 720;
        /// changing ScreenWidth or ScreenHeight later does not update them.
        /// </summary>
        public static float ScreenHeightDiv2;

        public static float ScreenWidth;

        public static float ScreenWidthDiv2;

        /// <summary>
        /// Stays 0 until Reset sets it to 1; UpdateTransform cubes it, so a 0 here would collapse
        /// every camera-pass draw onto one point.
        /// </summary>
        private static float Scale;

        private static float ScaleInverse;

        private static Vector2 Position;

        /// <summary>
        /// True from a successful Begin until EndRender, so only one pass is ever open on the
        /// shared SpriteBatch.
        /// </summary>
        private static bool SpritebatchEnabled;

        public static SpriteBatch SpriteBatch;

        public static Matrix Transform;

        public static GraphicsDeviceManager Graphics;

        #endregion 2D Camera variables/properties

        private g_Camera2D()
        {
        }

        /// <summary>
        /// Returns false and leaves the already open pass untouched, so draws then go under that
        /// pass's settings. Deferred sorting means sprites appear in call order whatever layer
        /// depth the helpers pass.
        /// </summary>
        public static bool BeginCameraRender()
        {
            if (SpritebatchEnabled)
            {
                return false;
            }
            else
            {
                SpritebatchEnabled = true;

                SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState, Transform);

                return true;
            }
        }

        /// <summary>
        /// When a pass is already open, the requested blend mode is dropped along with the call.
        /// </summary>
        public static bool BeginCameraRender(SpriteBlendMode mode)
        {
            if (SpritebatchEnabled)
            {
                return false;
            }
            else
            {
                SpritebatchEnabled = true;

                SpriteBatch.Begin(mode, SpriteSortMode.Deferred, SaveStateMode.SaveState, Transform);

                return true;
            }
        }

        /// <summary>
        /// No matrix is given, so positions are viewport pixels with (0,0) at the top-left,
        /// independent of Scale and Position.
        /// </summary>
        public static bool BeginHudRender()
        {
            if (SpritebatchEnabled)
            {
                return false;
            }
            else
            {
                SpritebatchEnabled = true;

                SpriteBatch.Begin(SpriteBlendMode.AlphaBlend, SpriteSortMode.Deferred, SaveStateMode.SaveState);

                return true;
            }
        }

        public static bool BeginHudRender(SpriteBlendMode mode)
        {
            if (SpritebatchEnabled)
            {
                return false;
            }
            else
            {
                SpritebatchEnabled = true;

                SpriteBatch.Begin(mode, SpriteSortMode.Deferred, SaveStateMode.SaveState);

                return true;
            }
        }

        /// <summary>
        /// Returns false without calling End when no pass is open, so an extra EndRender is
        /// harmless; the flag is cleared before End.
        /// </summary>
        public static bool EndRender()
        {
            if (SpritebatchEnabled == false)
            {
                return false;
            }
            else
            {
                SpritebatchEnabled = false;
                SpriteBatch.End();

                return true;
            }
        }

        /// <summary>
        /// The game time is not used; each call only rebuilds Transform.
        /// </summary>
        public static void Update(GameTime in_GameTime)
        {
            UpdateTransform();
        }

        // This Set the Transform used by Peldeza's Sprite Batch
        public static void UpdateTransform()
        {
            // Set our scale inverse for rendering at the correct scale
            float InvScale = 1.0f / Scale;

            // With scale s the matrix scales by s^3 and translates by half the viewport plus
            // Position / (1/s)^3, which equals Position * s^3. With Reset's values on a 1280x720
            // viewport this gives scale 1 and translation (640, 360), so world (0,0) lands at
            // screen centre and (-640, -360) at the top-left. The viewport halves use integer
            // division, so a width of 1281 also gives 640.
            Transform = Matrix.CreateScale(
                new Vector3((float)Math.Pow(Scale, 3), (float)Math.Pow(Scale, 3), 0f))
                    * Matrix.CreateRotationZ(0)
                    * Matrix.CreateTranslation(new Vector3(
                        Device.Viewport.Width / 2 + Position.X / ((float)Math.Pow(InvScale, 3)),
                        Device.Viewport.Height / 2 + Position.Y / ((float)Math.Pow(InvScale, 3)),
                        0f));
        }

        public static void Startup(GraphicsDeviceManager in_Graphics)
        {
            Graphics = in_Graphics;
            Device = in_Graphics.GraphicsDevice;

            SpriteBatch = new SpriteBatch(Graphics.GraphicsDevice);

            // Reset has to run before UpdateTransform so Scale is 1 rather than its default 0.
            Reset();
            UpdateTransform();

            Log.Write("2D Camera has been started");
        }

        public static void Reset()
        {
            ScreenWidth = 1280;
            ScreenHeight = 720;

            ScreenWidthDiv2 = ScreenWidth / 2;
            ScreenHeightDiv2 = ScreenHeight / 2;

            ScaleInverse = 1f;
            Scale = 1f;

            SpritebatchEnabled = false;

            Position = Vector2.Zero;
        }

        /// <summary>
        /// The dot's origin is its own centre, so it is centred on Position. Lines, boxes and
        /// circles are all built from this call, so their thickness is the WhiteDot texture's size.
        /// A pass must be open first.
        /// </summary>
        public static void RenderPixel(Vector2 Position, Color Col)
        {
            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position,
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );
        }

        /// <summary>
        /// Nine dots form a plus sign with arms two units long, spanning 5 by 5, and the centre dot
        /// is drawn only once.
        /// </summary>
        public static void RenderCross(Vector2 Position, Color Col)
        {
            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(2, 0),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(1, 0),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(0, 0),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(-1, 0),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(-2, 0),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(0, 2),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(0, 1),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );
            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(0, -1),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );

            SpriteBatch.Draw(
                g_ContentLoader.GET.WhiteDot,
                Position + new Vector2(0, -2),
                null,
                Col,
                0.0f,
                new Vector2(g_ContentLoader.GET.WhiteDot.Width / 2f, g_ContentLoader.GET.WhiteDot.Height / 2f),
                1f,
                SpriteEffects.None,
                1.0f
            );
        }

        /// <summary>
        /// The origin is the texture centre, so in_Position is where the middle lands; a 64x32
        /// texture at (100,100) covers x 68 to 132 and y 84 to 116. White tint leaves the texture's
        /// colours unchanged.
        /// </summary>
        public static void RenderSprite(Texture2D in_Texture, Vector2 in_Position)
        {
            SpriteBatch.Draw(in_Texture, in_Position, null, Color.White, 0.0f, new Vector2(in_Texture.Width / 2.0f, in_Texture.Height / 2.0f), 1f, SpriteEffects.None, 1.0f);
        }

        public static void RenderSprite(Texture2D in_Texture, Vector2 in_Position, float in_Scale, float in_Rotation, Color in_Color)
        {
            SpriteBatch.Draw(in_Texture, in_Position, null, in_Color, in_Rotation, new Vector2(in_Texture.Width / 2.0f, in_Texture.Height / 2.0f), in_Scale, SpriteEffects.None, 1.0f);
        }

        /// <summary>
        /// in_Origin is in texture pixels, and rotation and scaling both pivot on it.
        /// </summary>
        public static void RenderSprite(Texture2D in_Texture, Vector2 in_Position, float in_Scale, float in_Rotation, Color in_Color, Vector2 in_Origin)
        {
            SpriteBatch.Draw(in_Texture, in_Position, null, in_Color, in_Rotation, in_Origin, in_Scale, SpriteEffects.None, 1.0f);
        }

        public static void RenderSprite(Texture2D in_Texture, Vector2 in_Position, float in_Scale, float in_Rotation, Color in_Color, Vector2 in_Origin, SpriteEffects in_Effects, float in_Layer)
        {
            SpriteBatch.Draw(in_Texture, in_Position, null, in_Color, in_Rotation, in_Origin, in_Scale, in_Effects, in_Layer);
        }

        /// <summary>
        /// The source rectangle picks a sub-region of the texture, and the origin is measured
        /// within that region.
        /// </summary>
        public static void RenderSprite(Texture2D in_Texture, Vector2 in_Position, Rectangle in_SrcRect, float in_Scale, float in_Rotation, Color in_Color, Vector2 in_Origin, SpriteEffects in_Effects, float in_Layer)
        {
            SpriteBatch.Draw(in_Texture, in_Position, in_SrcRect, in_Color, in_Rotation, in_Origin, in_Scale, in_Effects, in_Layer);
        }

        /// <summary>
        /// The source region is stretched to fill the destination rectangle, and its X and Y are
        /// the top-left corner, unlike RenderSprite and RenderBox, which treat a position as a
        /// centre.
        /// </summary>
        public static void RenderSpriteRect(Texture2D in_Texture, Rectangle in_DestRect, Rectangle in_SrcRect)
        {
            SpriteBatch.Draw(in_Texture, in_DestRect, in_SrcRect, Color.White, 0f, Vector2.Zero, SpriteEffects.None, 1.0f);
        }

        /// <summary>
        /// With a zero origin, rotation turns the rectangle about its destination top-left corner.
        /// </summary>
        public static void RenderSpriteRect(Texture2D in_Texture, Rectangle in_DestRect, Rectangle in_SrcRect, float in_Rotation, Color in_Color)
        {
            SpriteBatch.Draw(in_Texture, in_DestRect, in_SrcRect, in_Color, in_Rotation, Vector2.Zero, SpriteEffects.None, 1.0f);
        }

        public static void RenderSpriteRect(Texture2D in_Texture, Rectangle in_DestRect, Rectangle in_SrcRect, float in_Rotation, Color in_Color, Vector2 in_Origin)
        {
            SpriteBatch.Draw(in_Texture, in_DestRect, in_SrcRect, in_Color, in_Rotation, in_Origin, SpriteEffects.None, 1.0f);
        }

        public static void RenderSpriteRect(Texture2D in_Texture, Rectangle in_DestRect, Rectangle in_SrcRect, float in_Rotation, Color in_Color, Vector2 in_Origin, SpriteEffects in_Effects, float in_Layer)
        {
            SpriteBatch.Draw(in_Texture, in_DestRect, in_SrcRect, in_Color, in_Rotation, in_Origin, in_Effects, in_Layer);
        }

        #region Line Rendering

        // Lines based on camera position
        public static void CamRenderLine(Vector2 start, Vector2 end, Color color)
        {
            // Every pixel between the two end points is drawn, rounded to the nearest one.
            RenderLineAccurate(start, end, color);
        }

        // Lines based on position on screen
        public static void RenderLine(Vector2 in_Start, Vector2 in_End, Color in_Color)
        {
            // The int casts truncate toward zero, so 2.7 becomes 2 and -2.7 becomes -2, pulling
            // positive and negative coordinates in opposite directions.
            RenderLine((int)in_Start.X, (int)in_Start.Y, (int)in_End.X, (int)in_End.Y, in_Color);
        }

        public static void RenderLineAccurate(Vector2 in_Start, Vector2 in_End, Color in_Color)
        {
            // Math.Round rounds halves to the even neighbour by default: 2.5 becomes 2, 3.5
            // becomes 4 and 2.6 becomes 3.
            RenderLine((int)Math.Round(in_Start.X), (int)Math.Round(in_Start.Y), (int)Math.Round(in_End.X), (int)Math.Round(in_End.Y), in_Color);
        }

        /// <summary>
        /// Integer Bresenham line that walks one unit per step along the longer axis and draws both
        /// end points. Equal start and end draw a single pixel.
        /// </summary>
        public static void RenderLine(int x0, int y0, int x1, int y1, Color in_Color)
        {
            int dy = y1 - y0;
            int dx = x1 - x0;
            int stepx, stepy;

            if (dy < 0) { dy = -dy; stepy = -1; }
            else { stepy = 1; }
            if (dx < 0) { dx = -dx; stepx = -1; }
            else { stepx = 1; }
            // Doubling both deltas keeps the half-step start value below a whole number.
            dy <<= 1;
            dx <<= 1;

            RenderPixel(new Vector2(x0, y0), in_Color);
            // When dx equals dy the else branch runs, stepping along y.
            if (dx > dy)
            {
                // Tracing (0,0) to (4,2): doubled dx=8 and dy=4, fraction starts at 0, and the
                // pixels drawn are (0,0), (1,1), (2,1), (3,2), (4,2).
                int fraction = dy - (dx >> 1);
                // Each step moves x0 one unit toward x1, so the loop stops exactly on it.
                while (x0 != x1)
                {
                    if (fraction >= 0)
                    {
                        y0 += stepy;
                        fraction -= dx;
                    }
                    x0 += stepx;
                    fraction += dy;
                    RenderPixel(new Vector2(x0, y0), in_Color);
                }
            }
            else
            {
                int fraction = dx - (dy >> 1);
                while (y0 != y1)
                {
                    if (fraction >= 0)
                    {
                        x0 += stepx;
                        fraction -= dy;
                    }
                    y0 += stepy;
                    fraction += dx;
                    RenderPixel(new Vector2(x0, y0), in_Color);
                }
            }
        }

        /// <summary>
        /// X and Y are the box centre, not its corner, and the halves use integer division. X=10,
        /// Y=10, Width=4, Height=6 gives corners (8,7) and (12,13). A width of 5 halves to 2, so
        /// the drawn box spans 4. The rectangle is only read.
        /// </summary>
        public static void RenderBox(ref Rectangle in_RectToRender, Color in_Color)
        {
            int X = in_RectToRender.X;
            int Y = in_RectToRender.Y;
            int Width = in_RectToRender.Width / 2;
            int Height = in_RectToRender.Height / 2;

            Vector2 p1 = new Vector2(X - Width, Y - Height);
            Vector2 p2 = new Vector2(X + Width, Y - Height);
            Vector2 p3 = new Vector2(X - Width, Y + Height);
            Vector2 p4 = new Vector2(X + Width, Y + Height);

            CamRenderLine(p1, p2, in_Color);
            CamRenderLine(p2, p4, in_Color);
            CamRenderLine(p4, p3, in_Color);
            CamRenderLine(p3, p1, in_Color);
        }

        public static void RenderCircle(Vector2 in_Pos, float in_Radius, Color in_Color)
        {
            float angle;
            Vector2 vec1 = Vector2.Zero;
            Vector2 vec2 = Vector2.Zero;

            // The first vertex is at angle 0, straight along +Y from the centre, with sine giving
            // X and cosine giving Y.
            vec2.X = in_Pos.X + (float)Math.Sin(0) * in_Radius;
            vec2.Y = in_Pos.Y + (float)Math.Cos(0) * in_Radius;
            Vector2 vecend = vec2;

            // steps is the spacing between vertices in degrees, so larger radii get smaller
            // spacing and more segments. A radius of exactly 500 matches no branch and keeps 10.
            int steps = 10;

            if (in_Radius < 15)
                steps = 36;
            else if (in_Radius < 25)
                steps = 32;
            else if (in_Radius < 40)
                steps = 28;
            else if (in_Radius < 65)
                steps = 24;
            else if (in_Radius < 100)
                steps = 20;
            else if (in_Radius < 150)
                steps = 16;
            else if (in_Radius < 250)
                steps = 12;
            else if (in_Radius < 500)
                steps = 9;
            else if (in_Radius > 500)
                steps = 8;

            // A radius of 10 gives 36 degrees, so vertices fall at 1, 37, …, 325 degrees (ten
            // vertices), after a first short segment from 0 to 1 degree.
            for (int i = 1; i <= 360; i += steps)
            {
                angle = MathHelper.ToRadians(i);
                vec1.X = in_Pos.X + (float)Math.Sin(angle) * in_Radius;
                vec1.Y = in_Pos.Y + (float)Math.Cos(angle) * in_Radius;

                CamRenderLine(vec2, vec1, in_Color);
                vec2 = vec1;
            }

            // Closes the loop from the last vertex back to the 0-degree point, which the loop
            // never revisits.
            CamRenderLine(vec2, vecend, in_Color);
        }

        #endregion Line Rendering

        #region Fonts!

        public static void RenderText(string in_Text, Vector2 in_Position, Vector2 in_Scale)
        {
            // Defaults are white text, a black shadow, no rotation and layer 1.
            RenderText(in_Text, in_Position, in_Scale, 0f, Color.White, Color.Black, SpriteEffects.None, 1.0f);
        }

        public static void RenderText(string in_Text, Vector2 in_Position, Vector2 in_Scale, Color in_Color)
        {
            RenderText(in_Text, in_Position, in_Scale, 0f, in_Color, Color.Black, SpriteEffects.None, 1.0f);
        }

        public static void RenderTextFirstLetterCaps(string in_Text, Vector2 in_Position, Vector2 in_Scale, Color in_Color)
        {
            // Returns early because GetFirstLetterCaps indexes character 0 and cannot take an
            // empty string.
            if (String.IsNullOrEmpty(in_Text))
            {
                return;
            }

            RenderText(GetFirstLetterCaps(in_Text), in_Position, in_Scale, 0f, in_Color, Color.Black, SpriteEffects.None, 1.0f);
        }

        /// <summary>
        /// Lower-cases the whole string and then copies in the first character of the upper-cased
        /// copy, both with invariant culture, so "hELLO wORLD" becomes "Hello world". The input
        /// must be non-empty.
        /// </summary>
        public static string GetFirstLetterCaps(string in_Text)
        {
            string newText = in_Text.ToLower(CultureInfo.InvariantCulture);
            char[] lowerChars = newText.ToCharArray();

            newText = in_Text.ToUpper(CultureInfo.InvariantCulture);
            char[] upperChars = newText.ToCharArray();

            lowerChars[0] = upperChars[0];

            return new string(lowerChars);
        }

        public static void RenderTextCentered(string in_Text, Vector2 in_Position, Vector2 in_Scale, Color in_Color)
        {
            // The font measures the text at scale 1, so half the size is scaled before it is
            // subtracted. A 100x20 measure at scale (2,2) shifts the text by (100,20), centring it
            // on in_Position.
            Vector2 Bounds = g_ContentLoader.GET.GameFont.MeasureString(in_Text);
            Bounds /= 2;
            Bounds *= in_Scale;
            RenderText(in_Text, in_Position - Bounds, in_Scale, in_Color);
        }

        public static void RenderText(string in_Text, Vector2 in_Position, Vector2 in_Scale, float in_Rotation, Color in_Color, Color in_DropColor, SpriteEffects in_Effect, float in_Layer)
        {
            // The shadow takes the main colour's alpha, so fading text fades its shadow too.
            in_DropColor.A = in_Color.A;
            // The shadow goes first, offset by 1.8 times the scale (1.8 pixels at scale 1), and
            // deferred sorting keeps it beneath the main text drawn next.
            SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, in_Text, in_Position + new Vector2(in_Scale.X * 1.8f, in_Scale.Y * 1.8f), in_DropColor, in_Rotation, Vector2.Zero, in_Scale, in_Effect, in_Layer);
            SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, in_Text, in_Position, in_Color, in_Rotation, Vector2.Zero, in_Scale, in_Effect, in_Layer);
        }

        public static void RenderTextRotated(string in_Text, Vector2 in_Position, Vector2 in_Scale, float in_Rotation, Color in_Color, Color in_DropColor, SpriteEffects in_Effect)
        {
            in_DropColor.A = in_Color.A;
            // The pivot is the measured size divided by 2.3, so a 46x23 string pivots at (20,10)
            // and rotates both shadow and text about that point.
            Vector2 Origin = g_ContentLoader.GET.GameFont.MeasureString(in_Text);
            Origin /= 2.3f;
            // Layer depth is fixed at 0 here, unlike RenderText's caller-given layer.
            SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, in_Text, in_Position + new Vector2(in_Scale.X * 1.8f, in_Scale.Y * 1.8f), in_DropColor, in_Rotation, Origin, in_Scale, in_Effect, 0f);
            SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, in_Text, in_Position, in_Color, in_Rotation, Origin, in_Scale, in_Effect, 0f);
        }

        /// <summary>
        /// Draws only the main text in one call; no shadow is drawn.
        /// </summary>
        public static void RenderTextNoShadow(string in_Text, Vector2 in_Position, Vector2 in_Scale, float in_Rotation, Color in_Color, Color in_DropColor, SpriteEffects in_Effect, float in_Layer)
        {
            in_DropColor.A = in_Color.A;
            SpriteBatch.DrawString(g_ContentLoader.GET.GameFont, in_Text, in_Position, in_Color, in_Rotation, Vector2.Zero, in_Scale, in_Effect, in_Layer);
        }

        #endregion Fonts!
    }
}
