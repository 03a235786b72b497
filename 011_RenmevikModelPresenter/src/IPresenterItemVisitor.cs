/*
 * Declares a single-method visitor that receives any presenter item through one Visit call.
 */
#region Using directives


using Renmevik.Library.Base;
using Renmevik.Library.Web;

using Renmevik.Model.Drawing;
using Renmevik.Model.Session;

#endregion Using, directives

namespace Renmevik.Model.Presenter
{
    public interface IPresenterItemVisitor
    {
		void Visit(IPresenterItem presenterItem);
	}
}
