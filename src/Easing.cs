/**
 * Robert Penner's easing equations: t elapsed, b start, c change, d duration
 */
public static class Easing
{
    public static float Linear(float t, float b, float c, float d)
    {
        return c * t / d + b;
    }
}
