namespace System.Windows.Threading
{
    /// <summary>
    /// Android Patch
    /// nothing ATM
    /// </summary>
    public class DispatcherOperation
    {
    }
}
