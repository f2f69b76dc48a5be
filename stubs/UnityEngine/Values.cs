// Stand-in for the Unity engine's value types and small helpers: vectors, rotations, colours,
// rectangles, random numbers, sprites and textures.
namespace UnityEngine {

public struct Vector2 {
    public float x, y;

    public Vector2(float x, float y) { this.x = x; this.y = y; }
}

public struct Vector3 {
    public float x, y, z;

    public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

    public float magnitude { get { return (float)System.Math.Sqrt(x * x + y * y + z * z); } }
    public Vector3 normalized { get { float m = magnitude; return m > 0 ? this * (1 / m) : this; } }

    public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
    public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }
    public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
}

public struct Quaternion {
    public float x, y, z;

    public static Quaternion identity { get { return new Quaternion(); } }

    /// <summary>Kept as its Euler angles, which is all that is read here.</summary>
    public static Quaternion Euler(float x, float y, float z) { return new Quaternion { x = x, y = y, z = z }; }
}

public struct Color {
    public float r, g, b, a;

    public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

    public static Color white { get { return new Color(1, 1, 1, 1); } }
    public static Color gray { get { return new Color(0.5f, 0.5f, 0.5f, 1); } }
}

public struct Rect {
    public float x, y, width, height;

    public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }
}

public static class Mathf {
    public static float Abs(float f) { return System.Math.Abs(f); }
    public static float Max(float a, float b) { return System.Math.Max(a, b); }
    public static float Clamp01(float value) { return System.Math.Clamp(value, 0f, 1f); }
}

public static class Random {
    private static readonly System.Random random = new System.Random();

    /// <summary>An int from min up to max, max excluded.</summary>
    public static int Range(int min, int max) { return random.Next(min, max); }

    /// <summary>A float from min to max, both included.</summary>
    public static float Range(float min, float max) { return min + (float)random.NextDouble() * (max - min); }
}

public class Texture2D : Object {
    public int width, height;

    public Texture2D(int width, int height) { this.width = width; this.height = height; }
}

public class Sprite : Object {
    public Rect rect;
    public Texture2D texture;

    /// <summary>A sprite shows a part of its texture; it is named after that texture.</summary>
    public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) {
        return new Sprite { name = texture.name, rect = rect, texture = texture };
    }
}

public enum KeyCode { Escape }

public enum SystemLanguage { Chinese, English, French, German, Italian, Japanese, Korean, Polish, Portuguese, Russian, Spanish, Unknown }
}
