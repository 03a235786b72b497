/*
 * Declares a callback type receiving a service Version together with a QueryToken.
 */
using System;
using Renmevik.Model.Session;

namespace Renmevik.Model.WebSession
{
    public delegate void WebServicePropertiesRetrievedHandler(Version serviceVersion, QueryToken queryToken);
}
