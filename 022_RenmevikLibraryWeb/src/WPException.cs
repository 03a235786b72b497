using System;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// An error reported to the server.
    /// </summary>
    public class WPException : Exception
    {
    }
}
