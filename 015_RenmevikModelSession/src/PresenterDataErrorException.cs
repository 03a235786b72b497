namespace Renmevik.Model.Session
{
    /// <summary>
    /// The presenter data could not be obtained; <see cref="Detail"/> tells why.
    /// </summary>
    public class PresenterDataErrorException : SessionModelException
    {
        public PresenterDataErrorException(PresenterDataErrorExceptionDetail detail)
            : this(detail, null)
        {
        }

        public PresenterDataErrorException(PresenterDataErrorExceptionDetail detail, System.Exception innerException)
            : base(detail.ToString(), innerException)
        {
            this.Detail = detail;
        }

        public PresenterDataErrorExceptionDetail Detail { get; private set; }
    }
}
