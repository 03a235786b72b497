/*
 * Callback signature for reporting a failure, carrying the raised exception.
 */
using System;

namespace Renmevik.Model.WebSession
{
    public delegate void EmbeddedTokenRetrieverErrorHandler(Exception ex);
}
