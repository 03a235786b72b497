namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// Runs a command for a binding.
    /// </summary>
    public delegate void ExecutedRoutedEventHandler(object sender, ExecutedRoutedEventArgs e);
}
