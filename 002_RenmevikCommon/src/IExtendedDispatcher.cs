/*
 * Mirrors the Dispatcher calls Invoke, BeginInvoke and CheckAccess, and adds the UI culture and
 * TimedInvoke, which takes milliseconds and an action.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;

namespace Renmevik.Common
{
    public interface IExtendedDispatcher
    {
        DispatcherOperation BeginInvoke(Action a);
        DispatcherOperation BeginInvoke(Delegate d, params object[] args);
        void Invoke(Action a);
        void Invoke(Delegate d, params Object[] args);
        bool CheckAccess();
        CultureInfo CurrentUICulture { get; }

        void TimedInvoke(long millisec, Action action);
    }
}
