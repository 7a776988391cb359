// Stand-in for the Unity engine (not its code): values, input and time as src/ calls them.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct Vector2
    {
        public float x, y;
        public Vector2(float x, float y) { this.x = x; this.y = y; }

        public float this[int i]
        {
            get => i == 0 ? x : y;
            set { if (i == 0) x = value; else y = value; }
        }

        public static implicit operator Vector2(Vector3 v) => new(v.x, v.y);
    }

    public struct Vector3
    {
        public float x, y, z;
        public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
    }

    public struct LayerMask
    {
        public int value;
        public static implicit operator int(LayerMask mask) => mask.value;
        public static implicit operator LayerMask(int value) => new() { value = value };
    }

    public enum KeyCode { E, Space, LeftArrow, RightArrow }

    // The start fills held and pressed; a press lasts one frame.
    public static class Input
    {
        public static readonly HashSet<KeyCode> held = new(), pressed = new();
        public static bool GetKeyDown(KeyCode key) => pressed.Contains(key);
        public static bool GetButtonDown(string buttonName) => buttonName == "Jump" && pressed.Contains(KeyCode.Space);

        /// <summary>
        /// Only the arrow keys move the Horizontal axis here; Unity's default axis also reads A and
        /// D.
        /// </summary>
        public static float GetAxisRaw(string axisName) => axisName != "Horizontal" ? 0
            : (held.Contains(KeyCode.RightArrow) ? 1 : 0) - (held.Contains(KeyCode.LeftArrow) ? 1 : 0);
    }

    /// <summary>
    /// Fixed at 0.02 here, unlike Unity, where it is the length of the last frame.
    /// </summary>
    public static class Time { public static float deltaTime => 0.02f; }
    public static class Application { public static void Quit() => Engine.quit = true; }

    // No renderer here: draws nothing.
    public static class Gizmos { public static void DrawWireSphere(Vector3 center, float radius) { } }

    public class WaitForSeconds
    {
        public readonly float seconds;
        public WaitForSeconds(float seconds) => this.seconds = seconds;
    }
}
