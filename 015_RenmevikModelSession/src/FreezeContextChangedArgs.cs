using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Freeze context changed event args.
    /// </summary>
    public class FreezeContextChangedArgs : NotifyChangedEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FreezeContextChangedArgs"/> class.
        /// </summary>
        /// <param name="changedCombinedContext">The combined changed context.</param>
        /// <param name="combinedContext">The combined context.</param>
        public FreezeContextChangedArgs(int changedCombinedContext, int combinedContext)
        {
            // Both values are bit sets of FreezeContext flags; for example 0x1 | 0x4 = 0x5 means
            // add-child and update-base-info are frozen.
            this.CombinedContext = combinedContext;
            // Holds only the flags that changed in this event, while CombinedContext holds every
            // flag now set.
            this.ChangedCombinedContext = changedCombinedContext;
        }

        /// <summary>
        /// Gets the combined context.
        /// </summary>
        public int CombinedContext { get; private set; }

        /// <summary>
        /// Gets the changed combined context.
        /// </summary>
        public int ChangedCombinedContext { get; private set; }
    }
}
