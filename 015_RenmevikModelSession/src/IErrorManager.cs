namespace Renmevik.Model.Session
{
    /// <summary>
    /// Model error manager.
    /// </summary>
    public interface IErrorManager 
    {
        /// <summary>
        /// Notifies anyone of an error.
        /// </summary>
        /// <param name="sender">The sender of the error.</param>
        /// <param name="ex">The exception to notify.</param>
        void RaiseError(object sender, System.Exception ex);

        /// <summary>
        /// Event raised when a caught error is thrown inside the <see cref="RaiseError"/> method.
        /// </summary>
        event PresenterErrorHandler ErrorRaised;
    }
}
