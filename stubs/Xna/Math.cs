// Stand-in for the math types of XNA 3.1 (Microsoft.Xna.Framework): the members the game calls,
// computed for real, handing on to System.Numerics where it does the work.
using System;
using SN = System.Numerics;

namespace Microsoft.Xna.Framework
{
    public enum PlayerIndex { One = 0, Two = 1, Three = 2, Four = 3 }

    public static class MathHelper
    {
        public const float TwoPi = (float)(Math.PI * 2);
        public const float PiOver2 = (float)(Math.PI / 2);

        public static float ToRadians(float degrees) { return (float)(degrees * Math.PI / 180); }
        public static float ToDegrees(float radians) { return (float)(radians * 180 / Math.PI); }
    }

    public struct Vector2
    {
        public float X, Y;

        public Vector2(float value) { X = value; Y = value; }
        public Vector2(float x, float y) { X = x; Y = y; }

        public static Vector2 Zero { get { return new Vector2(0); } }
        public static Vector2 One { get { return new Vector2(1); } }

        public float Length() { return (float)Math.Sqrt(X * X + Y * Y); }

        public void Normalize()
        {
            float length = Length();
            X /= length;
            Y /= length;
        }

        public static float DistanceSquared(Vector2 a, Vector2 b) { return SN.Vector2.DistanceSquared(new SN.Vector2(a.X, a.Y), new SN.Vector2(b.X, b.Y)); }
        public static float Distance(Vector2 a, Vector2 b) { return (float)Math.Sqrt(DistanceSquared(a, b)); }

        public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.X + b.X, a.Y + b.Y); }
        public static Vector2 operator -(Vector2 a, Vector2 b) { return new Vector2(a.X - b.X, a.Y - b.Y); }
        public static Vector2 operator -(Vector2 a) { return new Vector2(-a.X, -a.Y); }
        public static Vector2 operator *(Vector2 a, Vector2 b) { return new Vector2(a.X * b.X, a.Y * b.Y); }
        public static Vector2 operator *(Vector2 a, float s) { return new Vector2(a.X * s, a.Y * s); }
        public static Vector2 operator *(float s, Vector2 a) { return a * s; }
        public static Vector2 operator /(Vector2 a, Vector2 b) { return new Vector2(a.X / b.X, a.Y / b.Y); }
        public static Vector2 operator /(Vector2 a, float s) { return new Vector2(a.X / s, a.Y / s); }
    }

    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z) { X = x; Y = y; Z = z; }

        public static Vector3 Zero { get { return new Vector3(0, 0, 0); } }
        public static Vector3 Up { get { return new Vector3(0, 1, 0); } }
        public static Vector3 Backward { get { return new Vector3(0, 0, 1); } }

        internal SN.Vector3 N { get { return new SN.Vector3(X, Y, Z); } }
        internal static Vector3 From(SN.Vector3 v) { return new Vector3(v.X, v.Y, v.Z); }

        public float Length() { return N.Length(); }

        public void Normalize() { this = From(SN.Vector3.Normalize(N)); }

        public static float Dot(Vector3 a, Vector3 b) { return SN.Vector3.Dot(a.N, b.N); }
        public static Vector3 Cross(Vector3 a, Vector3 b) { return From(SN.Vector3.Cross(a.N, b.N)); }
        public static Vector3 Transform(Vector3 v, Matrix m) { return From(SN.Vector3.Transform(v.N, m.M)); }
        public static Vector3 Transform(Vector3 v, Quaternion q) { return From(SN.Vector3.Transform(v.N, q.Q)); }

        public static Vector3 operator +(Vector3 a, Vector3 b) { return From(a.N + b.N); }
        public static Vector3 operator -(Vector3 a, Vector3 b) { return From(a.N - b.N); }
    }

    public struct Matrix
    {
        internal SN.Matrix4x4 M;

        internal Matrix(SN.Matrix4x4 m) { M = m; }

        public static Matrix Identity { get { return new Matrix(SN.Matrix4x4.Identity); } }

        public Vector3 Translation
        {
            get { return Vector3.From(M.Translation); }
            set { M.Translation = value.N; }
        }

        public static Matrix CreateScale(Vector3 scale) { return new Matrix(SN.Matrix4x4.CreateScale(scale.N)); }
        public static Matrix CreateRotationX(float radians) { return new Matrix(SN.Matrix4x4.CreateRotationX(radians)); }
        public static Matrix CreateRotationY(float radians) { return new Matrix(SN.Matrix4x4.CreateRotationY(radians)); }
        public static Matrix CreateRotationZ(float radians) { return new Matrix(SN.Matrix4x4.CreateRotationZ(radians)); }
        public static Matrix CreateTranslation(Vector3 position) { return new Matrix(SN.Matrix4x4.CreateTranslation(position.N)); }
        public static Matrix CreateFromYawPitchRoll(float yaw, float pitch, float roll) { return new Matrix(SN.Matrix4x4.CreateFromYawPitchRoll(yaw, pitch, roll)); }
        public static Matrix CreateFromQuaternion(Quaternion q) { return new Matrix(SN.Matrix4x4.CreateFromQuaternion(q.Q)); }
        public static Matrix CreateLookAt(Vector3 position, Vector3 target, Vector3 up) { return new Matrix(SN.Matrix4x4.CreateLookAt(position.N, target.N, up.N)); }

        public static Matrix CreatePerspectiveFieldOfView(float fov, float aspectRatio, float near, float far)
        {
            return new Matrix(SN.Matrix4x4.CreatePerspectiveFieldOfView(fov, aspectRatio, near, far));
        }

        public static Matrix Invert(Matrix m)
        {
            SN.Matrix4x4 result;
            SN.Matrix4x4.Invert(m.M, out result);
            return new Matrix(result);
        }

        public static Matrix Multiply(Matrix a, Matrix b) { return new Matrix(a.M * b.M); }
        public static Matrix operator *(Matrix a, Matrix b) { return Multiply(a, b); }
    }

    public struct Quaternion
    {
        internal SN.Quaternion Q;

        internal Quaternion(SN.Quaternion q) { Q = q; }

        public void Normalize() { Q = SN.Quaternion.Normalize(Q); }

        public static Quaternion CreateFromYawPitchRoll(float yaw, float pitch, float roll) { return new Quaternion(SN.Quaternion.CreateFromYawPitchRoll(yaw, pitch, roll)); }
        public static Quaternion CreateFromRotationMatrix(Matrix m) { return new Quaternion(SN.Quaternion.CreateFromRotationMatrix(m.M)); }
        public static Quaternion operator *(Quaternion a, Quaternion b) { return new Quaternion(a.Q * b.Q); }
    }

    public struct Color
    {
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
        public byte A { get; set; }

        public Color(byte r, byte g, byte b) : this(r, g, b, 255) { }

        public Color(byte r, byte g, byte b, byte a) : this()
        {
            R = r; G = g; B = b; A = a;
        }

        public Color(Vector3 rgb) : this(ToByte(rgb.X), ToByte(rgb.Y), ToByte(rgb.Z)) { }

        private static byte ToByte(float value) { return (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255); }

        public static Color White { get { return new Color(255, 255, 255); } }
        public static Color Black { get { return new Color(0, 0, 0); } }
    }

    public struct Point
    {
        public int X, Y;

        public Point(int x, int y) { X = x; Y = y; }
    }

    public struct Rectangle
    {
        public int X, Y, Width, Height;

        public Rectangle(int x, int y, int width, int height) { X = x; Y = y; Width = width; Height = height; }

        public int Right { get { return X + Width; } }
        public int Bottom { get { return Y + Height; } }
        public Point Center { get { return new Point(X + Width / 2, Y + Height / 2); } }
    }

    public struct BoundingSphere
    {
        public Vector3 Center;
        public float Radius;

        public BoundingSphere(Vector3 center, float radius) { Center = center; Radius = radius; }

        /// <summary>
        /// The smallest sphere that holds both.
        /// </summary>
        public static BoundingSphere CreateMerged(BoundingSphere a, BoundingSphere b)
        {
            Vector3 offset = b.Center - a.Center;
            float distance = offset.Length();
            if (distance + b.Radius <= a.Radius)
                return a;
            if (distance + a.Radius <= b.Radius)
                return b;

            float radius = (distance + a.Radius + b.Radius) / 2;
            SN.Vector3 center = a.Center.N + offset.N * ((radius - a.Radius) / distance);
            return new BoundingSphere(Vector3.From(center), radius);
        }
    }

    /// <summary>
    /// Only keeps the matrix it was built from, while XNA's BoundingFrustum also derives its planes
    /// and corners from it to answer containment and intersection tests.
    /// </summary>
    public class BoundingFrustum
    {
        public Matrix Matrix { get; private set; }

        public BoundingFrustum(Matrix value) { Matrix = value; }
    }
}
