/*
 * Builds per-frame linear steps between two values: the start-to-end distance is divided by the
 * frame count, and the method returns a list of evenly spaced values beginning at start.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;

namespace GameFramework.Animation.Work
{
    public static class FrameAnimeCount
    {
        public static List<Vector2> GetAnimeVector(Vector2 start, Vector2 end, int frames)
        {
            List<Vector2> output = new List<Vector2>();
            // For example, x from 0 to 10 over 5 frames gives a step of 2, so the list holds 0, 2,
            // 4, 6, 8 and end itself is never included.
            Vector2 value = (end - start) / frames;

            for (int i = 0; i < frames; i++)
                output.Add((value * i) + start);

            return output;
        }

        public static List<float> GetAnimeFloat(float start, float end, int frames)
        {
            List<float> output = new List<float>();
            // Negative inputs are raised to 0 before the step is computed.
            start = MathHelper.Clamp(start, 0, float.MaxValue);
            end = MathHelper.Clamp(end, 0, float.MaxValue);
            float value = (end - start) / frames;

            for (int i = 0; i < frames; i++)
                output.Add((value * i) + start);

            return output;
        }
    }
}
