using System.Collections.ObjectModel;

namespace System.Windows.Input
{
    /// <summary>
    /// Android Patch
    /// The command bindings a view holds.
    /// </summary>
    public sealed class CommandBindingCollection : Collection<CommandBinding>
    {
    }
}
