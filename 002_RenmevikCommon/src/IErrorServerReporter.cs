/*
 * Reports an exception with its context to a server, with an event for the report.
 */
using System;

namespace Renmevik.Common
{

    public interface IErrorServerReporter
    {
        void ReportErrorOnServer(Exception exception, object context);
        event ErrorOnServerReportedHandler OnErrorOnServerReported;
    }
}
