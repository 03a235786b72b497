/*
 * Carries a confirmation result and a caller-supplied state object for handlers.
 */
using System;

namespace Renmevik.Common
{
	public class UserExceptionConfirmationEventArgs : EventArgs
	{
		public UserExceptionConfirmation Confirmation { get; set; }

		public object UserState { get; set; }
	}
}
