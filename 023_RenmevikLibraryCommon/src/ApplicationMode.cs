namespace Renmevik.Library.Common
{
    /// <summary>
    /// The modes the application shows content in.
    /// </summary>
    public static class ApplicationMode
    {
        public enum ViewModeEnum
        {
            ContentView,
            PlayerView,
        }
    }
}
