using Renmevik.DCPSecurity.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles the successful completion of a collection creation.
    /// </summary>
    /// <param name="sender">The sender.</param>
    /// <param name="creationResult">The creation result.</param>
    public delegate void CollectionCreationCompletedHandler(object sender, CreateCollectionResult creationResult);
}
