using System.Windows.Input;

namespace Renmevik.Windows.Input
{
    /// <summary>
    /// A view holding command bindings; a routed command runs in the nearest one above its target.
    /// </summary>
    public interface ICommandBindingHolder
    {
        CommandBindingCollection CommandBindings { get; }
    }
}
