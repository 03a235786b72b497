using System;

namespace Renmevik.Model.Drawing
{
    /// <summary>
    /// Marks a node carries while an operation is under way.
    /// </summary>
    [Flags]
    public enum TempNodeFlags
    {
        None = 0,
        NodeIsBeingDeleted = 1
    }
}
