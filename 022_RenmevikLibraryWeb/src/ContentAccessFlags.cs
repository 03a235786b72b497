using System;

namespace Renmevik.Library.Web
{
    /// <summary>
    /// What the user may do with a content, as the server answers an access check.
    /// </summary>
    [Flags]
    public enum ContentAccessFlags
    {
        None = 0,
    }
}
