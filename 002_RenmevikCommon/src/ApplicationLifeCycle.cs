/*
 * Three platform-reported flags exposed as bindable properties. Every setter goes through Set, so
 * listeners hear only of real changes.
 */
namespace Renmevik.Common
{
	/// <summary>
	/// The application state the platform reports to the view models; each change is announced.
	/// </summary>
	public class ApplicationLifeCycle : BindableObject, IApplicationLifeCycle
	{
		bool m_willTerminate;
		bool m_isInBackground;
		bool m_preventDeviceSleep;

		public bool WillTerminate
		{
			get { return m_willTerminate; }
			set { Set (ref m_willTerminate, value, nameof (WillTerminate)); }
		}

		public bool IsInBackground
		{
			get { return m_isInBackground; }
			set { Set (ref m_isInBackground, value, nameof (IsInBackground)); }
		}

		public bool PreventDeviceSleep
		{
			get { return m_preventDeviceSleep; }
			set { Set (ref m_preventDeviceSleep, value, nameof (PreventDeviceSleep)); }
		}

		/// <summary>
		/// Setting a flag to its current value does nothing and raises no PropertyChanged; the
		/// field is written before listeners are told.
		/// </summary>
		void Set (ref bool field, bool value, string propertyName)
		{
			if (field == value)
				return;
			field = value;
			RaisePropertyChanged (propertyName);
		}
	}
}
