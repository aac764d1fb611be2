// Stand-in for XNA Game Studio 3.1: the math and value types that the game calls,
// computed for real in XNA's conventions (row vectors, right-handed, -Z forward).

using System;

namespace Microsoft.Xna.Framework
{
    /// <summary>A two-component float vector.</summary>
    public struct Vector2 : IEquatable<Vector2>
    {
        public float X;
        public float Y;

        public Vector2(float x, float y)
        {
            X = x;
            Y = y;
        }

        /// <summary>(0, 0).</summary>
        public static Vector2 Zero
        {
            get { return new Vector2(0f, 0f); }
        }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X + b.X, a.Y + b.Y);
        }

        public static Vector2 operator -(Vector2 a, Vector2 b)
        {
            return new Vector2(a.X - b.X, a.Y - b.Y);
        }

        public static Vector2 operator *(Vector2 v, float s)
        {
            return new Vector2(v.X * s, v.Y * s);
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.X == b.X && a.Y == b.Y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }

        public bool Equals(Vector2 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector2 && this == (Vector2)obj;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(X, Y);
        }
    }

    /// <summary>A three-component float vector.</summary>
    public struct Vector3 : IEquatable<Vector3>
    {
        public float X;
        public float Y;
        public float Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        /// <summary>(0, 0, 0).</summary>
        public static Vector3 Zero
        {
            get { return new Vector3(0f, 0f, 0f); }
        }

        /// <summary>(0, 1, 0).</summary>
        public static Vector3 Up
        {
            get { return new Vector3(0f, 1f, 0f); }
        }

        /// <summary>(1, 0, 0).</summary>
        public static Vector3 Right
        {
            get { return new Vector3(1f, 0f, 0f); }
        }

        /// <summary>(0, 0, -1).</summary>
        public static Vector3 Forward
        {
            get { return new Vector3(0f, 0f, -1f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        }

        public static Vector3 operator *(Vector3 v, float s)
        {
            return new Vector3(v.X * s, v.Y * s, v.Z * s);
        }

        public static bool operator ==(Vector3 a, Vector3 b)
        {
            return a.X == b.X && a.Y == b.Y && a.Z == b.Z;
        }

        public static bool operator !=(Vector3 a, Vector3 b)
        {
            return !(a == b);
        }

        /// <summary>The vector scaled to length 1 (NaN for the zero vector, as in XNA).</summary>
        public static Vector3 Normalize(Vector3 v)
        {
            float length = (float)Math.Sqrt(v.X * v.X + v.Y * v.Y + v.Z * v.Z);
            return new Vector3(v.X / length, v.Y / length, v.Z / length);
        }

        public static Vector3 Cross(Vector3 a, Vector3 b)
        {
            return new Vector3(
                a.Y * b.Z - a.Z * b.Y,
                a.Z * b.X - a.X * b.Z,
                a.X * b.Y - a.Y * b.X);
        }

        public static float Dot(Vector3 a, Vector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        /// <summary>Row vector times the upper 3x3 of m (no translation).</summary>
        public static Vector3 TransformNormal(Vector3 v, Matrix m)
        {
            return new Vector3(
                v.X * m.M11 + v.Y * m.M21 + v.Z * m.M31,
                v.X * m.M12 + v.Y * m.M22 + v.Z * m.M32,
                v.X * m.M13 + v.Y * m.M23 + v.Z * m.M33);
        }

        public bool Equals(Vector3 other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Vector3 && this == (Vector3)obj;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(X, Y, Z);
        }
    }

    /// <summary>A 4x4 float matrix, row-vector convention (a * b applies a, then b).</summary>
    public struct Matrix : IEquatable<Matrix>
    {
        public float M11, M12, M13, M14;
        public float M21, M22, M23, M24;
        public float M31, M32, M33, M34;
        public float M41, M42, M43, M44;

        public Matrix(
            float m11, float m12, float m13, float m14,
            float m21, float m22, float m23, float m24,
            float m31, float m32, float m33, float m34,
            float m41, float m42, float m43, float m44)
        {
            M11 = m11; M12 = m12; M13 = m13; M14 = m14;
            M21 = m21; M22 = m22; M23 = m23; M24 = m24;
            M31 = m31; M32 = m32; M33 = m33; M34 = m34;
            M41 = m41; M42 = m42; M43 = m43; M44 = m44;
        }

        /// <summary>The identity matrix.</summary>
        public static Matrix Identity
        {
            get
            {
                return new Matrix(
                    1f, 0f, 0f, 0f,
                    0f, 1f, 0f, 0f,
                    0f, 0f, 1f, 0f,
                    0f, 0f, 0f, 1f);
            }
        }

        public static Matrix operator *(Matrix a, Matrix b)
        {
            Matrix r;
            r.M11 = a.M11 * b.M11 + a.M12 * b.M21 + a.M13 * b.M31 + a.M14 * b.M41;
            r.M12 = a.M11 * b.M12 + a.M12 * b.M22 + a.M13 * b.M32 + a.M14 * b.M42;
            r.M13 = a.M11 * b.M13 + a.M12 * b.M23 + a.M13 * b.M33 + a.M14 * b.M43;
            r.M14 = a.M11 * b.M14 + a.M12 * b.M24 + a.M13 * b.M34 + a.M14 * b.M44;
            r.M21 = a.M21 * b.M11 + a.M22 * b.M21 + a.M23 * b.M31 + a.M24 * b.M41;
            r.M22 = a.M21 * b.M12 + a.M22 * b.M22 + a.M23 * b.M32 + a.M24 * b.M42;
            r.M23 = a.M21 * b.M13 + a.M22 * b.M23 + a.M23 * b.M33 + a.M24 * b.M43;
            r.M24 = a.M21 * b.M14 + a.M22 * b.M24 + a.M23 * b.M34 + a.M24 * b.M44;
            r.M31 = a.M31 * b.M11 + a.M32 * b.M21 + a.M33 * b.M31 + a.M34 * b.M41;
            r.M32 = a.M31 * b.M12 + a.M32 * b.M22 + a.M33 * b.M32 + a.M34 * b.M42;
            r.M33 = a.M31 * b.M13 + a.M32 * b.M23 + a.M33 * b.M33 + a.M34 * b.M43;
            r.M34 = a.M31 * b.M14 + a.M32 * b.M24 + a.M33 * b.M34 + a.M34 * b.M44;
            r.M41 = a.M41 * b.M11 + a.M42 * b.M21 + a.M43 * b.M31 + a.M44 * b.M41;
            r.M42 = a.M41 * b.M12 + a.M42 * b.M22 + a.M43 * b.M32 + a.M44 * b.M42;
            r.M43 = a.M41 * b.M13 + a.M42 * b.M23 + a.M43 * b.M33 + a.M44 * b.M43;
            r.M44 = a.M41 * b.M14 + a.M42 * b.M24 + a.M43 * b.M34 + a.M44 * b.M44;
            return r;
        }

        public static bool operator ==(Matrix a, Matrix b)
        {
            return a.M11 == b.M11 && a.M12 == b.M12 && a.M13 == b.M13 && a.M14 == b.M14
                && a.M21 == b.M21 && a.M22 == b.M22 && a.M23 == b.M23 && a.M24 == b.M24
                && a.M31 == b.M31 && a.M32 == b.M32 && a.M33 == b.M33 && a.M34 == b.M34
                && a.M41 == b.M41 && a.M42 == b.M42 && a.M43 == b.M43 && a.M44 == b.M44;
        }

        public static bool operator !=(Matrix a, Matrix b)
        {
            return !(a == b);
        }

        /// <summary>Translation by (x, y, z), held in M41..M43.</summary>
        public static Matrix CreateTranslation(float x, float y, float z)
        {
            Matrix m = Identity;
            m.M41 = x;
            m.M42 = y;
            m.M43 = z;
            return m;
        }

        /// <summary>Translation by the given vector.</summary>
        public static Matrix CreateTranslation(Vector3 position)
        {
            return CreateTranslation(position.X, position.Y, position.Z);
        }

        /// <summary>Uniform scale.</summary>
        public static Matrix CreateScale(float scale)
        {
            Matrix m = Identity;
            m.M11 = scale;
            m.M22 = scale;
            m.M33 = scale;
            return m;
        }

        /// <summary>Rotation about the X axis.</summary>
        public static Matrix CreateRotationX(float radians)
        {
            float c = (float)Math.Cos(radians);
            float s = (float)Math.Sin(radians);
            Matrix m = Identity;
            m.M22 = c;
            m.M23 = s;
            m.M32 = -s;
            m.M33 = c;
            return m;
        }

        /// <summary>Rotation about the Y axis.</summary>
        public static Matrix CreateRotationY(float radians)
        {
            float c = (float)Math.Cos(radians);
            float s = (float)Math.Sin(radians);
            Matrix m = Identity;
            m.M11 = c;
            m.M13 = -s;
            m.M31 = s;
            m.M33 = c;
            return m;
        }

        /// <summary>Rotation about the Z axis.</summary>
        public static Matrix CreateRotationZ(float radians)
        {
            float c = (float)Math.Cos(radians);
            float s = (float)Math.Sin(radians);
            Matrix m = Identity;
            m.M11 = c;
            m.M12 = s;
            m.M21 = -s;
            m.M22 = c;
            return m;
        }

        /// <summary>Roll about Z, then pitch about X, then yaw about Y.</summary>
        public static Matrix CreateFromYawPitchRoll(float yaw, float pitch, float roll)
        {
            return CreateRotationZ(roll) * CreateRotationX(pitch) * CreateRotationY(yaw);
        }

        /// <summary>Right-handed perspective projection (depth 0..1).</summary>
        public static Matrix CreatePerspectiveFieldOfView(float fieldOfViewY, float aspectRatio, float nearPlaneDistance, float farPlaneDistance)
        {
            if (!(fieldOfViewY > 0f) || !(fieldOfViewY < MathHelper.Pi))
            {
                throw new ArgumentOutOfRangeException("fieldOfViewY");
            }
            if (!(nearPlaneDistance > 0f))
            {
                throw new ArgumentOutOfRangeException("nearPlaneDistance");
            }
            if (!(farPlaneDistance > 0f))
            {
                throw new ArgumentOutOfRangeException("farPlaneDistance");
            }
            if (nearPlaneDistance >= farPlaneDistance)
            {
                throw new ArgumentOutOfRangeException("nearPlaneDistance");
            }

            float yScale = 1f / (float)Math.Tan(fieldOfViewY * 0.5f);
            float xScale = yScale / aspectRatio;
            Matrix m = new Matrix();
            m.M11 = xScale;
            m.M22 = yScale;
            m.M33 = farPlaneDistance / (nearPlaneDistance - farPlaneDistance);
            m.M34 = -1f;
            m.M43 = nearPlaneDistance * farPlaneDistance / (nearPlaneDistance - farPlaneDistance);
            return m;
        }

        /// <summary>Right-handed view matrix looking from cameraPosition toward cameraTarget.</summary>
        public static Matrix CreateLookAt(Vector3 cameraPosition, Vector3 cameraTarget, Vector3 cameraUpVector)
        {
            Vector3 z = Vector3.Normalize(cameraPosition - cameraTarget);
            Vector3 x = Vector3.Normalize(Vector3.Cross(cameraUpVector, z));
            Vector3 y = Vector3.Cross(z, x);
            return new Matrix(
                x.X, y.X, z.X, 0f,
                x.Y, y.Y, z.Y, 0f,
                x.Z, y.Z, z.Z, 0f,
                -Vector3.Dot(x, cameraPosition), -Vector3.Dot(y, cameraPosition), -Vector3.Dot(z, cameraPosition), 1f);
        }

        public bool Equals(Matrix other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Matrix && this == (Matrix)obj;
        }

        public override int GetHashCode()
        {
            HashCode h = new HashCode();
            h.Add(M11); h.Add(M12); h.Add(M13); h.Add(M14);
            h.Add(M21); h.Add(M22); h.Add(M23); h.Add(M24);
            h.Add(M31); h.Add(M32); h.Add(M33); h.Add(M34);
            h.Add(M41); h.Add(M42); h.Add(M43); h.Add(M44);
            return h.ToHashCode();
        }
    }

    /// <summary>Common float constants and helpers.</summary>
    public static class MathHelper
    {
        public const float Pi = (float)Math.PI;
        public const float PiOver2 = (float)(Math.PI / 2.0);
        public const float TwoPi = (float)(Math.PI * 2.0);

        /// <summary>Linear interpolation from a to b.</summary>
        public static float Lerp(float a, float b, float amount)
        {
            return a + (b - a) * amount;
        }

        public static float ToRadians(float degrees)
        {
            return degrees * (Pi / 180f);
        }

        public static float Clamp(float value, float min, float max)
        {
            if (value > max)
            {
                value = max;
            }
            if (value < min)
            {
                value = min;
            }
            return value;
        }
    }

    /// <summary>An integer rectangle.</summary>
    public struct Rectangle
    {
        public int X;
        public int Y;
        public int Width;
        public int Height;

        public Rectangle(int x, int y, int width, int height)
        {
            X = x;
            Y = y;
            Width = width;
            Height = height;
        }
    }

    /// <summary>A plane: Dot(Normal, p) + D = 0.</summary>
    public struct Plane
    {
        public Vector3 Normal;
        public float D;

        public Plane(Vector3 normal, float d)
        {
            Normal = normal;
            D = d;
        }
    }

    /// <summary>A bounding sphere; the game only declares one.</summary>
    public struct BoundingSphere
    {
    }
}

namespace Microsoft.Xna.Framework.Graphics
{
    /// <summary>An 8-bit-per-channel RGBA colour.</summary>
    public struct Color : IEquatable<Color>
    {
        private byte r;
        private byte g;
        private byte b;
        private byte a;

        public Color(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        /// <summary>Channels in 0..1, clamped and scaled to 0..255.</summary>
        public Color(float r, float g, float b, float a)
        {
            this.r = ToByte(r);
            this.g = ToByte(g);
            this.b = ToByte(b);
            this.a = ToByte(a);
        }

        public static Color AliceBlue { get { return new Color((byte)240, (byte)248, (byte)255, (byte)255); } }
        public static Color Aqua { get { return new Color((byte)0, (byte)255, (byte)255, (byte)255); } }
        public static Color Aquamarine { get { return new Color((byte)127, (byte)255, (byte)212, (byte)255); } }
        public static Color Black { get { return new Color((byte)0, (byte)0, (byte)0, (byte)255); } }
        public static Color Blue { get { return new Color((byte)0, (byte)0, (byte)255, (byte)255); } }
        public static Color CornflowerBlue { get { return new Color((byte)100, (byte)149, (byte)237, (byte)255); } }
        public static Color DarkGray { get { return new Color((byte)169, (byte)169, (byte)169, (byte)255); } }
        public static Color Gold { get { return new Color((byte)255, (byte)215, (byte)0, (byte)255); } }
        public static Color Green { get { return new Color((byte)0, (byte)128, (byte)0, (byte)255); } }
        public static Color LightBlue { get { return new Color((byte)173, (byte)216, (byte)230, (byte)255); } }
        public static Color Red { get { return new Color((byte)255, (byte)0, (byte)0, (byte)255); } }
        public static Color TransparentBlack { get { return new Color((byte)0, (byte)0, (byte)0, (byte)0); } }
        public static Color White { get { return new Color((byte)255, (byte)255, (byte)255, (byte)255); } }

        private static byte ToByte(float value)
        {
            if (!(value > 0f))
            {
                return 0;
            }
            if (value > 1f)
            {
                return 255;
            }
            return (byte)Math.Round(value * 255f, MidpointRounding.AwayFromZero);
        }

        public static bool operator ==(Color x, Color y)
        {
            return x.r == y.r && x.g == y.g && x.b == y.b && x.a == y.a;
        }

        public static bool operator !=(Color x, Color y)
        {
            return !(x == y);
        }

        public bool Equals(Color other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            return obj is Color && this == (Color)obj;
        }

        public override int GetHashCode()
        {
            return (r << 24) | (g << 16) | (b << 8) | a;
        }

        /// <summary>The colour's name if it is one of the named colours above, else its channels.</summary>
        public override string ToString()
        {
            // XNA prints the channels, as {R:255 G:0 B:0 A:255}, for every colour. This stub gives
            // the name for the thirteen colours listed, so new Color(1f, 0f, 0f, 1f), whose
            // channels ToByte turns into 255, 0, 0 and 255, prints Red. Any other value falls back
            // to the channel form.
            if (this == AliceBlue) { return "AliceBlue"; }
            if (this == Aqua) { return "Aqua"; }
            if (this == Aquamarine) { return "Aquamarine"; }
            if (this == Black) { return "Black"; }
            if (this == Blue) { return "Blue"; }
            if (this == CornflowerBlue) { return "CornflowerBlue"; }
            if (this == DarkGray) { return "DarkGray"; }
            if (this == Gold) { return "Gold"; }
            if (this == Green) { return "Green"; }
            if (this == LightBlue) { return "LightBlue"; }
            if (this == Red) { return "Red"; }
            if (this == TransparentBlack) { return "TransparentBlack"; }
            if (this == White) { return "White"; }
            return "{R:" + r + " G:" + g + " B:" + b + " A:" + a + "}";
        }
    }
}
