using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Renmevik.ViewModel.Session
{
	/// <summary>
	/// Opens a sign-in page in a browser and waits until it navigates to the callback; the result
	/// holds the callback's parameters.
	/// </summary>
	public interface IBrowserAuthenticationSession
	{
		Task<IDictionary<string, string>> RunAuthenticationSession (Uri targetUri, Uri callbackUri, object clientdata);
	}
}
