// A stand-in for the engine (not the engine itself): its values, waits and attributes, with only
// the members that the game's scripts call.
using System;

namespace UnityEngine
{
    public record struct Vector2(float x, float y)
    {
        public static Vector2 zero { get { return new Vector2(0, 0); } }

        public static Vector2 operator +(Vector2 a, Vector2 b)
        {
            return new Vector2(a.x + b.x, a.y + b.y);
        }

        public static Vector2 operator *(Vector2 a, float d)
        {
            return new Vector2(a.x * d, a.y * d);
        }
    }

    public record struct Vector3(float x, float y, float z)
    {
        public static Vector3 operator +(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }

        public static Vector3 operator -(Vector3 a, Vector3 b)
        {
            return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
        }
    }

    public record struct Quaternion(float x, float y, float z, float w)
    {
        public static Quaternion identity { get { return new Quaternion(0, 0, 0, 1); } }
    }

    public record struct Rect(float x, float y, float width, float height);

    public record struct Color(float r, float g, float b, float a);

    public record struct AnimatorStateInfo(float length);

    public record struct Touch(TouchPhase phase);

    public enum TouchPhase { Began, Stationary }

    public class WaitForSeconds
    {
        internal readonly float due;

        /// <summary>
        /// Fixes the due time at construction, unlike Unity, which counts from when the coroutine
        /// yields it.
        /// </summary>
        public WaitForSeconds(float seconds)
        {
            due = Time.time + seconds;
        }
    }

    public class WaitForEndOfFrame
    {
    }

    public class ExecuteInEditMode : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        /// <summary>
        /// Ignores the type, unlike Unity, which adds that component alongside.
        /// </summary>
        public RequireComponent(Type type)
        {
        }
    }

    public class AddComponentMenu : Attribute
    {
        public AddComponentMenu(string menuName)
        {
        }
    }
}
