/*
 * Specializes the session activation view model so that IsActivationNeeded answers with the
 * inherited DoIsActvationNeeded result.
 */
using Renmevik.Model;
using Renmevik.Model.Session;
using Renmevik.ViewModel.Session;

namespace Renmevik.Application.EasyNote.Base
{
	public class ActivationViewModel : Renmevik.ViewModel.Session.ActivationViewModel
	{
		public ActivationViewModel (ISessionContext sessionContext) : base (sessionContext)
		{
		}
		
		public override bool IsActivationNeeded ()
		{
			return DoIsActvationNeeded();
		}
	}
}
