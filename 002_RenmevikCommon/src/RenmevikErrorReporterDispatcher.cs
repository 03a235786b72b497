/*
 * Declares the handler type for IErrorServerReporter.OnErrorOnServerReported.
 */
using System.Net.NetworkInformation;
using System.Windows;


namespace Renmevik.Common
{
	public delegate void ErrorOnServerReportedHandler();

}
