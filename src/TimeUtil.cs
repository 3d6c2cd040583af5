using System;

/// <summary>
/// The server's clock. SetServiceTime records how far the server's epoch seconds are from this
/// device's, so GetNowInt is the server's now; the DateTimes given and taken here are wall-clock
/// times in the server's time zone (SERVER_TIMEZONE hours east of UTC, set by RpcUserload).
/// </summary>
public static class TimeUtil
{
	public static int SERVER_TIMEZONE = 8;

	private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

	// Server epoch seconds minus this device's, as of the last reply.
	private static long offset;

	private static long LocalNow
	{
		get { return DateTimeOffset.UtcNow.ToUnixTimeSeconds(); }
	}

	public static void SetServiceTime(int serverTime)
	{
		offset = serverTime - LocalNow;
	}

	/// <summary>The server's now in epoch seconds.</summary>
	public static int GetNowInt()
	{
		return (int)(LocalNow + offset);
	}

	/// <summary>The server's now on its wall clock.</summary>
	public static DateTime GetNow()
	{
		return IntToDataTime(GetNowInt());
	}

	public static DateTime ServerDate
	{
		get { return GetNow(); }
	}

	/// <summary>Epoch seconds to the server's wall-clock time.</summary>
	public static DateTime IntToDataTime(int time)
	{
		return Epoch.AddSeconds(time).AddHours(SERVER_TIMEZONE);
	}

	/// <summary>A wall-clock time in the server's zone to epoch seconds.</summary>
	public static int DateTimeToInt(DateTime date)
	{
		return (int)((date - Epoch).Ticks / TimeSpan.TicksPerSecond) - SERVER_TIMEZONE * 3600;
	}

	/// <summary>Whether the moment falls on the server's today.</summary>
	public static bool IsSameDay(int time)
	{
		return IsSameDay(IntToDataTime(time));
	}

	public static bool IsSameDay(DateTime date)
	{
		return date.Date == GetNow().Date;
	}

	/// <summary>
	/// A duration for countdowns; negative counts as 0. Format 0: "mm:ss", or "hh:mm:ss" from an
	/// hour up. Any other format: always "hh:mm:ss" (MyMineRender cuts the "hh:" off). Hours are not
	/// capped at a day, so 46 hours read "46:00:00".
	/// </summary>
	public static string FormatTime(int seconds, int format = 0)
	{
		seconds = Math.Max(0, seconds);
		int h = seconds / 3600, m = seconds / 60 % 60, s = seconds % 60;
		if (format == 0 && h == 0)
		{
			return string.Format("{0:00}:{1:00}", m, s);
		}
		return string.Format("{0:00}:{1:00}:{2:00}", h, m, s);
	}

	/// <summary>A longer wait as "hh:mm", the minutes rounded up (the only caller passes format 1).</summary>
	public static string FormatTime2(int seconds, int format)
	{
		int minutes = (Math.Max(0, seconds) + 59) / 60;
		return string.Format("{0:00}:{1:00}", minutes / 60, minutes % 60);
	}

	/// <summary>
	/// A weekly time point "W;day;hh;mm" (day 1 = Monday ... 6 = Saturday, 0 or 7 = Sunday) as epoch
	/// seconds in the server's current week, which starts on Monday. Without the "W" part
	/// ("x;hh;mm") the time is taken on the server's today.
	/// </summary>
	public static int getDateIntFromString(string str)
	{
		string[] parts = str.Split(';');
		DateTime day = GetNow().Date;
		if (parts[0] == "W")
		{
			DateTime monday = day.AddDays(-(((int)day.DayOfWeek + 6) % 7));
			day = monday.AddDays((int.Parse(parts[1]) + 6) % 7);
		}
		int hour = int.Parse(parts[parts.Length - 2]);
		int minute = int.Parse(parts[parts.Length - 1]);
		return DateTimeToInt(day.AddHours(hour).AddMinutes(minute));
	}
}
