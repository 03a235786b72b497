using System;

namespace Renmevik.Model.WebSession
{
    /// <summary>
    /// The version of the service interface, and the version this client expects.
    /// </summary>
    public interface IWebServicePropertiesRetriever
    {
        event WebServicePropertiesRetrieveErrorHandler WebServicePropertiesRetrieveError;

        event WebServicePropertiesRetrievedHandler WebServicePropertiesRetrieved;

        Version ServiceVersion { get; }

        Version ClientVersion { get; }
    }
}
