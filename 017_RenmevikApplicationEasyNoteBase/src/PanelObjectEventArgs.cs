/*
 * Declares the handler delegate for events that carry PanelObjectEventArgs.
 */
using Renmevik.Model.Presenter;

namespace Renmevik.Application.EasyNote.Base
{
  public delegate void PanelObjectEventHandler(object sender, PanelObjectEventArgs e);
}
