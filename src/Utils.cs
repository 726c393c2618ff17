using UnityEngine;

public static class Utils
{
    /**
     * 两位数字 (at least two digits: 5 -> "05")
     */
    public static string FormatDoubleDigit(int value)
    {
        return value.ToString("00");
    }

    /**
     * 秒 -> 时:分:秒, format gets the hours, minutes and seconds as two-digit strings
     */
    public static string ConvertTime2String4HMS(int seconds, string format)
    {
        int hours = seconds / 3600;
        int minutes = (seconds % 3600) / 60;
        int secs = seconds % 60;
        return string.Format(format, FormatDoubleDigit(hours), FormatDoubleDigit(minutes), FormatDoubleDigit(secs));
    }

    /**
     * x of the item index among count items centred on 0, space apart
     */
    public static float GetPositionOfList(int index, int count, int space)
    {
        return (index - (count - 1) / 2f) * space;
    }

    /**
     * 秒 -> 分:秒.百分秒 (90.5 -> "01:30.50")
     */
    public static string ConvertTime2String(float time)
    {
        return RaceUIBase.FormatSeconds(2, Mathf.RoundToInt(time * 100f));
    }

    public static string ConvertBytes2String(byte[] bytes, bool flag)
    {
        return System.Text.Encoding.UTF8.GetString(bytes);
    }

    public static byte[] ConvertString2Bytes(string str, bool flag)
    {
        return System.Text.Encoding.UTF8.GetBytes(str);
    }

    /**
     * 0xRRGGBB -> Color
     */
    public static Color Int2Color(int color)
    {
        float r = ((color >> 16) & 0xFF) / 255f;
        float g = ((color >> 8) & 0xFF) / 255f;
        float b = (color & 0xFF) / 255f;
        return new Color(r, g, b);
    }
}
