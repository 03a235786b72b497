/*
 * Declares a callback type whose single argument is the Exception handed to its handler.
 */
using System;

namespace Renmevik.Model.WebSession
{
    public delegate void WebServicePropertiesRetrieveErrorHandler(Exception exception);
}
