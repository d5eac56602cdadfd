using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using NORTALOR.CONTENT;
using NORTALOR.RENDERING_2D;
using NORTALOR.RENDERING_3D;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace System
{
    /// <summary>
    /// Extensions used throughout this Engine.
    /// </summary>
    public static class MyExtensions
    {
        #region Textures and Rendering.
        /// <summary>
        /// Returns a Texture's 'Center'. (Width / 2 and Height / 2).
        /// </summary>
        /// <param name="in_Texture2D"></param>
        /// <returns></returns>
        public static Vector2 Center(this Texture2D in_Texture2D)
        {
            // Float division keeps the half pixel for odd sizes, so a 5x3 texture gives (2.5,
            // 1.5).
            return new Vector2(in_Texture2D.Width / 2f, in_Texture2D.Height / 2f);
        }

        /// <summary>
        /// Returns this ViewPort as a rectangle.
        /// </summary>
        /// <param name="vp"></param>
        /// <returns></returns>
        public static Rectangle ToRectangle(this Viewport vp)
        {
            return new Rectangle(vp.X, vp.Y, vp.Width, vp.Height);
        }

        /// <summary>
        /// Get the center of the viewPort
        /// </summary>
        /// <param name="viewPort">ViewPort.</param>
        /// <returns>Center.</returns>
        public static Vector2 GetCenter(this Viewport viewPort)
        {
            return new Vector2(viewPort.Width / 2f, viewPort.Height / 2f);
        }

        /// <summary>
        /// Converts a Vector2 into a Point.
        /// </summary>
        /// <param name="v">Vector2 v.</param>
        /// <returns>Point.</returns>
        public static Point ToPoint(this Vector2 v)
        {
            // The casts truncate towards zero, so 1.9 becomes 1 and -1.9 becomes -1.
            return new Point((int)v.X, (int)v.Y);
        }

        /// <summary>
        /// Converts a Vector2 into a vector3 by assigning a Z value
        /// of Zero.
        /// </summary>
        /// <param name="v">Vector 2.</param>
        /// <returns>Vector3.</returns>
        public static Vector3 ToVector3(this Vector2 v)
        {
            return new Vector3(v.X, v.Y, 0.0f);
        }

        /// <summary>
        /// Returns a Mouse State's position as a Vector2.
        /// </summary>
        /// <param name="m">Mouse State.</param>
        /// <returns>Vector2 representation of the position.</returns>
        public static Vector2 GetPos(this MouseState m)
        {
            return new Vector2(m.X, m.Y);
        }

        /// <summary>
        /// Takes a given string and wraps it by the requested boundary so no line
        /// is beyond the given size.
        /// </summary>
        /// <param name="in_Text">The Text.</param>
        /// <param name="in_MaxLineWidth">The maximum line width.</param>
        /// <returns>The Wrapped string.</returns>
        public static string GetWrappedText(this string in_Text, float in_MaxLineWidth)
        {
            // Only single spaces separate words; newlines already in the text are not treated as
            // breaks. Width is measured with the shared game font, so the result matches only text
            // drawn with that font.
            string[] words = in_Text.Split(' ');

            StringBuilder sb = new StringBuilder();

            float lineWidth = 0f;

            float spaceWidth = g_ContentLoader.GET.GameFont.MeasureString(" ").X;

            Vector2 size;

            foreach (string word in words)
            {
                size = g_ContentLoader.GET.GameFont.MeasureString(word);

                // A word that fits is appended with a trailing space, and the space's width is
                // counted towards the line. A word wider than the limit still gets its own line
                // and is never split. Every line ends with a space, and the result can start with
                // a newline if the first word is too wide.
                if (lineWidth + size.X < in_MaxLineWidth)
                {
                    sb.Append(word + " ");
                    lineWidth += size.X + spaceWidth;
                }
                else
                {
                    sb.Append("\n" + word + " ");
                    lineWidth = size.X + spaceWidth;
                }
            }

            return sb.ToString();
        }

        /// <summary>
        /// Takes a given text and chops off all the characters beyond
        /// the passed in index.
        /// </summary>
        /// <param name="in_Text">Text to chop.</param>
        /// <param name="in_CharCount">Number of characters to keep.</param>
        /// <returns>A Chopped String.</returns>
        public static string Truncate(this string in_Text, int in_CharCount)
        {
            // Remove every character beyond the desired length.
            if (in_Text.Length >= (in_CharCount + 1))
            {
                // Text longer than in_CharCount keeps only its first in_CharCount characters.
                // Shorter or equal text is returned as it is.
                in_Text = in_Text.Remove(in_CharCount);
            }

            return in_Text;
        }

        /// <summary>
        /// Builds a Rectangle of the full texture entity.. Useful for drawing a simple
        /// texture2D.
        /// </summary>
        /// <param name="entity">Texture.</param>
        /// <returns>Rectangle.</returns>
        public static Rectangle GetSourceRectangle(this Texture2D entity)
        {
            return new Rectangle(0, 0, entity.Width, entity.Height);
        }

        /// <summary>
        /// Returns the size of a given texture as a Vector.
        /// </summary>
        /// <param name="texture">A texture.</param>
        /// <returns>Size.</returns>
        public static Vector2 GetSize(this Texture2D texture)
        {
            return new Vector2(texture.Width, texture.Height);
        }
        #endregion

        #region Rectangles.
        /// <summary>
        /// Returns a CENTERED Rectangle, based on this Rectangle.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <param name="x">Center X.</param>
        /// <param name="y">Center Y.</param>
        /// <returns>Newly centered Rectangle.</returns>
        public static Rectangle CenterRectangle(this Rectangle r, int x, int y)
        {
            // This subtracts half the size from the given point, wherever r was. For example, a
            // 100x50 rectangle with (400, 300) gives a top-left of (350, 275).
            return new Rectangle(x - r.Width / 2, y - r.Height / 2, r.Width, r.Height);
        }

        /// <summary>
        /// Returns a Point equivalent of .Width and .Height.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <returns>Point.</returns>
        public static Point GetSizeAsPoint(this Rectangle r)
        {
            return new Point(r.Width, r.Height);
        }

        /// <summary>
        /// Returns a Vector2 equivalent of .Width and .Height.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <returns>Vector2.</returns>
        public static Vector2 GetSizeAsVector2(this Rectangle r)
        {
            return new Vector2(r.Width, r.Height);
        }

        /// <summary>
        /// Returns a Point equivalent of .Right and .Bottom.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <returns>Point.</returns>
        public static Point BottomRightAsPoint(this Rectangle r)
        {
            return new Point(r.Right, r.Bottom);
        }

        /// <summary>
        /// Returns a Vector2 equivalent of .Right and .Bottom.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <returns>Vector2.</returns>
        public static Vector2 BottomRightAsVector2(this Rectangle r)
        {
            return new Vector2(r.Right, r.Bottom);
        }

        /// <summary>
        /// Checks whether a given X and Y fall across the dimensions of this Rectangle.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <param name="x">X.</param>
        /// <param name="y">Y.</param>
        /// <returns>Bool.</returns>
        public static bool Contains(this Rectangle r, float x, float y)
        {
            // Unlike Rectangle.Contains, both the right and the bottom edges count as inside here,
            // so a 10-wide rectangle at 0 contains x = 10.
            return ((x >= r.X) && (x <= (r.X + r.Width)) && (y >= r.Y) && (y <= r.Y + r.Height));
        }

        /// <summary>
        /// Checks whether a given position fall across the dimensions of this Rectangle.
        /// </summary>
        /// <param name="r">Rectangle.</param>
        /// <param name="pos">Position.</param>
        /// <returns>Bool.</returns>
        public static bool Contains(this Rectangle r, Vector2 pos)
        {
            return ((pos.X >= r.X) && (pos.X <= (r.X + r.Width)) && (pos.Y >= r.Y) && (pos.Y <= r.Y + r.Height));
        }

        /// <summary>
        /// Creates a new source rectangle from the left, top, right, bottom.
        /// (I think there's a way to also set values of an existing rectangle, but having
        /// issues with the Xna sitter).
        /// </summary>
        /// <param name="src"></param>
        /// <param name="left"></param>
        /// <param name="top"></param>
        /// <param name="right"></param>
        /// <param name="bottom"></param>
        /// <returns></returns>
        public static Rectangle FromLTRB(this Rectangle src, float left, float top, float right, float bottom)
        {
            // The src rectangle is not read; only the four edges are used. Right and bottom are
            // converted to width and height before truncation, so (1.5, 0, 4.9, 2) gives width 3.
            return new Rectangle((int)(left), (int)(top), (int)(right - left), (int)(bottom - top));
        }
        #endregion // Rectangle helpers.

        #region Quaternions.

        /// <summary>
        /// Takes this quaternion and yaws it by a given value in RADIANS.\
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static Quaternion Yaw(this Quaternion q, float value)
        {
            // The yaw is multiplied on the right, which is a rotation about the quaternion's local
            // axis. Reversing the operands would rotate about the world axis instead.
            return q * Quaternion.CreateFromYawPitchRoll(value, 0, 0);
        }

        /// <summary>
        /// Takes this quaternion and yaws it by a given value in RADIANS and a new quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static void Yaw(this Quaternion q, float value, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(value, 0, 0);
        }

        /// <summary>
        /// Takes this quaternion and yaws it by a given value in RADIANS, and optionally
        /// normalizes it.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <returns>Result (new Quaternion).</returns>
        public static Quaternion Yaw(this Quaternion q, float value, bool normalize)
        {
            // Normalising is optional because repeated multiplication slowly lets the quaternion
            // drift from unit length.
            Quaternion res = q * Quaternion.CreateFromYawPitchRoll(value, 0, 0);
            if (normalize)
                res.Normalize();
            return res;
        }

        /// <summary>
        /// Takes this quaternion and yaws it by a given value in RADIANS, and optionally
        /// normalizes it.  Places the results into the 'result' quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <param name="result">Result quaternion.</param>
        public static void Yaw(this Quaternion q, float value, bool normalize, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(value, 0, 0);
            if (normalize)
                result.Normalize();
        }

        /// <summary>
        /// Takes this quaternion and pitches it by a given value in RADIANS.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static Quaternion Pitch(this Quaternion q, float value)
        {
            // The pitch is multiplied on the right, so it rotates about the quaternion's own X
            // axis.
            return q * Quaternion.CreateFromYawPitchRoll(0, value, 0);
        }

        /// <summary>
        /// Takes this quaternion and pitches it by a given value in RADIANS and a new quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static void Pitch(this Quaternion q, float value, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(0, value, 0);
        }

        /// <summary>
        /// Takes this quaternion and pitches it by a given value in RADIANS, and optionally
        /// normalizes it.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <returns>Result (new Quaternion).</returns>
        public static Quaternion Pitch(this Quaternion q, float value, bool normalize)
        {
            Quaternion res = q * Quaternion.CreateFromYawPitchRoll(0, value, 0);
            if (normalize)
                res.Normalize();
            return res;
        }

        /// <summary>
        /// Takes this quaternion and pitches it by a given value in RADIANS, and optionally
        /// normalizes it.  Places the results into the 'result' quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <param name="result">Result quaternion.</param>
        public static void Pitch(this Quaternion q, float value, bool normalize, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(0, value, 0);
            if (normalize)
                result.Normalize();
        }

        /// <summary>
        /// Takes this quaternion and rolls it by a given value in RADIANS.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static Quaternion Roll(this Quaternion q, float value)
        {
            // The roll is multiplied on the right, so it rotates about the quaternion's own Z
            // axis.
            return q * Quaternion.CreateFromYawPitchRoll(0, 0, value);
        }

        /// <summary>
        /// Takes this quaternion and rolls it by a given value in RADIANS and a new quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <returns>Result.</returns>
        public static void Roll(this Quaternion q, float value, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(0, 0, value);
        }

        /// <summary>
        /// Takes this quaternion and rolls it by a given value in RADIANS, and optionally
        /// normalizes it.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <returns>Result (new Quaternion).</returns>
        public static Quaternion Roll(this Quaternion q, float value, bool normalize)
        {
            Quaternion res = q * Quaternion.CreateFromYawPitchRoll(0, 0, value);
            if (normalize)
                res.Normalize();
            return res;
        }

        /// <summary>
        /// Takes this quaternion and rolls it by a given value in RADIANS, and optionally
        /// normalizes it.  Places the result into a new quaternion.
        /// </summary>
        /// <param name="q">Quaternion.</param>
        /// <param name="value">Value in Radians.</param>
        /// <param name="normalize">Whether to normalize.</param>
        /// <param name="result">Result quaternion.</param>
        public static void Roll(this Quaternion q, float value, bool normalize, out Quaternion result)
        {
            result = q * Quaternion.CreateFromYawPitchRoll(0, 0, value);
            if (normalize)
                result.Normalize();
        }

        #endregion // Quaternion.

        #region 3D Rendering.

        /// <summary>
        /// Builds a bounding sphere around our Model mesh.
        /// </summary>
        /// <param name="model">The Model.</param>
        /// <returns>Bounding Sphere.</returns>
        public static BoundingSphere BuildBoundingSphere(this Model model)
        {
            //Build a new bounding sphere.
            BoundingSphere buildSphere = model.Meshes.Count > 0 ? model.Meshes[0].BoundingSphere : new BoundingSphere(Vector3.Zero, 0);

            // The merge starts from the first mesh's sphere, so the result encloses every mesh and
            // nothing more. A model with no meshes returns an empty sphere at the origin.
            foreach (ModelMesh mesh in model.Meshes)
            {
                buildSphere = BoundingSphere.CreateMerged(buildSphere, mesh.BoundingSphere);
            }

            return buildSphere;
        }

        /// <summary>
        /// Builds a new view frustum.
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static BoundingFrustum BuildFrustum(this BoundingFrustum v, GraphicsDevice device, Vector3 up, float fov, float near, float far, Vector3 position, Vector3 target)
        {
            //First build a viewMatrix that will go from world space to the camera's space.
            Matrix view = Matrix.CreateLookAt(position, target, up);

            //Convert to quaternion, since the look at is backwards.
            Quaternion viewQuat = Quaternion.CreateFromRotationMatrix(Matrix.Invert(view));

            //Make the projection matrix that creates the frustum.
            Matrix projMatrix = Matrix.CreatePerspectiveFieldOfView(fov, device.Viewport.AspectRatio, near, far);

            // Only the rotation survives the round trip through the quaternion. The camera
            // position is then set as the translation, and inverting this world matrix rebuilds
            // the view. The frustum on which this is called is not read.
            Matrix recreate = Matrix.CreateFromQuaternion(viewQuat);
            recreate.Translation = position;

            //Back to world.
            view = Matrix.Invert(recreate);

            //Create the frustum using the new matrix.
            BoundingFrustum frustum = new BoundingFrustum(Matrix.Multiply(view, projMatrix));

            return frustum;
        }

        /// <summary>
        /// Builds a new view frustum.
        /// </summary>
        /// <param name="v"></param>
        /// <returns></returns>
        public static BoundingFrustum BuildFrustum(this BoundingFrustum v, GraphicsDevice device, Vector3 up, float fov, float near, float far, float yaw, float pitch, float roll, float x, float y, float z, float tx, float ty, float tz)
        {
            //First build a viewMatrix that will go from world space to the camera's space.
            Matrix view = Matrix.CreateLookAt(new Vector3(x,y,z), new Vector3(tx,ty,tz), up);

            //Convert to quaternion, since the look at is backwards.
            Quaternion viewQuat = Quaternion.CreateFromRotationMatrix(Matrix.Invert(view));

            //Make the projection matrix that creates the frustum.
            Matrix projMatrix = Matrix.CreatePerspectiveFieldOfView(fov, device.Viewport.AspectRatio, near, far);

            // This rebuilds the view from the rotation plus the (x, y, z) position, as in the
            // vector overload. The yaw, pitch and roll parameters are not read.
            Matrix recreate = Matrix.CreateFromQuaternion(viewQuat);
            recreate.Translation = new Vector3(x, y, z);

            //Back to world.
            view = Matrix.Invert(recreate);

            //Create the frustum using the new matrix.
            BoundingFrustum frustum = new BoundingFrustum(Matrix.Multiply(view, projMatrix));

            return frustum;
        }
        #endregion // Rendering 3D.

        #region Limbo.

        /// <summary>
        /// Returns a service of the requested type, from a given GameComponent service container.
        /// </summary>
        /// <typeparam name="T">Type of object.</typeparam>
        /// <param name="component">Source.</param>
        /// <returns>Object.</returns>
        public static T GetService<T>(this GameComponent component)
        {
            // If no service of that type is registered, GetService returns null, and the cast then
            // yields null for reference types.
            return (T)component.Game.Services.GetService(typeof(T));
        }

        /// <summary>
        /// Returns a service of the requested type, from a given Game Service Container.
        /// </summary>
        /// <typeparam name="T">Type of Object.</typeparam>
        /// <param name="service">Source.</param>
        /// <returns>Object.</returns>
        public static T GetService<T>(this GameServiceContainer service)
        {
            return (T)service.GetService(typeof(T));
        }

        /// <summary>
        /// Returns the corresponding position vector of a given mouse state.
        /// </summary>
        /// <param name="mouse"></param>
        /// <returns></returns>
        public static Vector2 GetPosition(this MouseState mouse)
        {
            return new Vector2(mouse.X, mouse.Y);
        }
        #endregion
    }
}
