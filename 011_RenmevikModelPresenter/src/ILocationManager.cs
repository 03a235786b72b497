/*
 * Extends the session location manager with change notification and getters for the current
 * channel and collection.
 */
using System.ComponentModel;
using Renmevik.Model.Session;

namespace Renmevik.Model.Presenter
{
    public interface ILocationManager : Session.ILocationManager, INotifyPropertyChanged
    {
    	IPresenterItemChannel GetCurrentChannel();
        IPresenterItemCollection GetCurrentCollection();
    }  
}
