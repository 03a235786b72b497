namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the freeze/unfreeze process.
    /// </summary>
    public interface IFreezeManager
    {
        /// <summary>
        /// Request to freeze specified freeze context.
        /// </summary>
        /// <param name="freezeContext">The freeze context.</param>
        void Freeze(FreezeContext freezeContext);

        /// <summary>
        /// Request to unfreeze specified freeze context.
        /// </summary>
        /// <param name="freezeContext">The freeze context.</param>
        void Unfreeze(FreezeContext freezeContext);

        /// <summary>
        /// Gets the combined  context.
        /// </summary>
        FreezeContext CombinedFreezeContext { get; }

        /// <summary>
        /// Determines whether the specified combined context has at least one special 
        /// freeze context.
        /// </summary>
        /// <param name="combinedFreezeContext">The combined freeze context.</param>
        /// <returns>A value indicating whether it has at least one special context.</returns>
        bool HasAtLeastOneFreezeContext(int combinedFreezeContext);

        /// <summary>
        /// Event raised when freeze context has changed.
        /// </summary>
        event FreezeContextChangedHandler FreezeContextChanged;
    }
}
