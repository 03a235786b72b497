using System;

namespace Renmevik.Application.EasyNote.Base.Converters
{
  /// <summary>
  /// Converts a duration into text
  /// </summary>
 public class SportTimeConverter
  {
    /// <summary>
    /// Returns a string in the form 0 min 0 sec, leaving out a zero part
    /// </summary>
    public static string TimeToStringNatural(TimeSpan time)
    {
      string sign = "";
      // The sign is stripped first because Minutes and Seconds of a negative span are themselves
      // negative, which would print "-2 min -5 sec".
      if (time.Ticks < 0)
      {
        sign = "-";
        time = time.Negate();
      }
      string format = null;
      // Whole minutes are counted over the full span, so hours fold into minutes: 1 h 0 min 30 s
      // prints "60 min 30 sec".
      if ((int)time.TotalMinutes == 0)
      {
        // A zero duration also lands here and prints "0 sec".
        format = "{2}{1} sec";
      }
      else if (time.Seconds == 0)
      {
        format = "{2}{0} min";
      }
      else
      {
        format = "{2}{0} min {1} sec";
      }
      // Argument 2 is the sign, so every format puts it first, e.g. -150 s gives "-2 min 30 sec".
      return String.Format(format, (int)time.TotalMinutes, time.Seconds, sign);
    }

    public static string TimeToString(TimeSpan time)
    {

      // Spans of a day or more have Hours below 24 and lose the days, e.g. 25 h prints "1:00:00".
      if (time.Hours > 0)
      {
        return time.ToString(@"%h\:mm\:ss");
      }
      else
      {
        // Under one hour minutes are unpadded, e.g. 65 s gives "1:05".
        return time.ToString(@"%m\:ss");
      }
    }

    public static string TicksToString(long ticks)
    {
      // A negative tick count yields an empty string instead of a time.
      if (ticks < 0)
      {
        return String.Empty;
      }
      else
      {
        return TimeToString(TimeSpan.FromTicks(ticks));
      }
    }
  }
}
