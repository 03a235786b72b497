namespace Renmevik.Application.EasyNote.Base
{
  /// <summary>
  /// The options when exporting a time values into a csv file
  /// </summary>
  public enum CSVTimeFormatEnum
  {
    /// <summary>
    /// The time is written as a plain count of milliseconds.
    /// </summary>
    Milliseconds,
    HourMinuteSecondsMilliseconds,
    MinuteSecondsMilliseconds,
    /// <summary>
    /// This is the only time option without milliseconds.
    /// </summary>
    MinuteSeconds
  }

  /// <summary>
  /// The available csv separators
  /// </summary>
  public enum CSVSeparatorFormatEnum
  {
    Tab,
    Comma,
    Semicolon
  }
}
