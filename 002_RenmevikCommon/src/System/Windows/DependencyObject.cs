namespace System.Windows
{
    /// <summary>
    /// Android Patch
    /// An element of the user interface.
    /// </summary>
    public class DependencyObject
    {
    }
}
