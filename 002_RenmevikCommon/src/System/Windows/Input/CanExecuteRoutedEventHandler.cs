namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// Tells a binding whether its command can run now.
    /// </summary>
    public delegate void CanExecuteRoutedEventHandler(object sender, CanExecuteRoutedEventArgs e);
}
