/*
 * Declares the handler delegate for events that carry PresenterItemEventArgs.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
  public delegate void PresenterItemEventHandler(object sender, PresenterItemEventArgs e);
}
