/// <summary>
/// Formats signed hundredths as minutes, seconds and hundredths: -6150 gives "-01:01.50", and
/// minuteDigits 3 pads 5 minutes to "005".
/// </summary>
public static class RaceUIBase
{
	/**
	 * 百分秒 -> 分:秒.百分秒 (hundredths 12345 -> "02:03.45"), minuteDigits < 0 gives two-digit minutes
	 */
	public static string FormatSeconds(int minuteDigits, int hundredths)
	{
		string sign = hundredths < 0 ? "-" : string.Empty;
		if (hundredths < 0)
		{
			hundredths = -hundredths;
		}
		int minutes = hundredths / 6000;
		int seconds = (hundredths / 100) % 60;
		string minuteText = minutes.ToString().PadLeft(minuteDigits < 0 ? 2 : minuteDigits, '0');
		return sign + minuteText + ":" + seconds.ToString("00") + "." + (hundredths % 100).ToString("00");
	}
}
