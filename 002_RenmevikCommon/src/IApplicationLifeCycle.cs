using System.ComponentModel;

namespace Renmevik.Common
{
    /// <summary>
    /// Exposels Applicaiton state to the ViewModel layer
    /// </summary>
    public interface IApplicationLifeCycle : INotifyPropertyChanged
    {
        /// <summary>
        /// Indicates the imminence of the application exit
        /// </summary>
        bool WillTerminate { get; set; }

        /// <summary>
        /// Indicates whether application if inBackground
        /// </summary>
        bool IsInBackground { get; set; }

        /// <summary>
        /// Active or deactivates device sleep
        /// </summary>
        bool PreventDeviceSleep { get; set; }
    }
}
