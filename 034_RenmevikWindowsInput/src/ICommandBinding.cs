using System.Windows.Input;

namespace Renmevik.Windows.Input
{
    /// <summary>
    /// A view model's command bindings: the global ones (kept while the module lives) and the
    /// local ones (kept while it is active), put into or taken out of the bindings of a view.
    /// A null collection (the view is gone) is ignored.
    /// </summary>
    public interface ICommandBinding
    {
        void AddGlobalCommandsTo(CommandBindingCollection commandBindings);
        void AddLocalCommandsTo(CommandBindingCollection commandBindings);
        void RemoveGlobalCommandsFrom(CommandBindingCollection commandBindings);
        void RemoveLocalCommandsFrom(CommandBindingCollection commandBindings);
    }
}
