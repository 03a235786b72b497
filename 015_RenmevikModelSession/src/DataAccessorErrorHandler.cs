namespace Renmevik.Model.Session
{
    /// <summary>
    /// Handles an error raised while accessing data.
    /// </summary>
    /// <param name="exception">The error.</param>
    public delegate void DataAccessorErrorHandler(System.Exception exception);
}
