using System;

namespace Renmevik.ViewModel
{
	/// <summary>
	/// A view model asks the view showing it to close.
	/// </summary>
	public delegate void RequestCloseEventHandler(object sender, EventArgs e);
}
