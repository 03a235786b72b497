using System;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// Base of the arguments of change notifications.
    /// </summary>
    public class NotifyChangedEventArgs : EventArgs
    {
    }
}
