using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the failure of a collection creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="status">The operation status.</param>
    /// <param name="exception">The error.</param>
    public delegate void CollectionCreationFailedHandler(object sender, CreateCollectionOperationStatusEnum status, System.Exception exception);
}
