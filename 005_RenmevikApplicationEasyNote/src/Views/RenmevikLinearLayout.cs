using Android.Content;
using Android.Util;
using Android.Widget;
using System.Windows.Input;
using Renmevik.Windows.Input;

namespace Renmevik.Application.EasyNote.Views
{
    /// <summary>
    /// The root view of a screen: holds the command bindings the routed commands of its child views run in.
    /// </summary>
    public class RenmevikLinearLayout : LinearLayout, ICommandBindingHolder
    {
        private CommandBindingCollection m_commandBindings = new CommandBindingCollection();

        public RenmevikLinearLayout(Context context) :
            base(context)
        {
        }

        public RenmevikLinearLayout(Context context, IAttributeSet attrs) :
            base(context, attrs)
        {
        }

        public CommandBindingCollection CommandBindings
        {
            get { return m_commandBindings; }
        }
    }
}
