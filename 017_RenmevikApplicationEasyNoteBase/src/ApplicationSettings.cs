using System;
using Renmevik.Common;

namespace Renmevik.Application.EasyNote.Base
{
    /// <summary>
    /// The user's settings of the app: CSV export format and the recording timer. Each setter
    /// raises PropertyChanged, which the persister's auto-save listens to.
    /// </summary>
    public class ApplicationSettings : BindableObject
    {
        private const string LATEST_VERSION = "1.0";

        private CSVSeparatorFormatEnum m_csvSeparatorFormat = CSVSeparatorFormatEnum.Semicolon;
        private CSVTimeFormatEnum m_csvTimeFormat = CSVTimeFormatEnum.Milliseconds;
        private bool m_pauseCounter = true;
        private string m_version = LATEST_VERSION;

        public CSVSeparatorFormatEnum CSVSeparatorFormat
        {
            get { return m_csvSeparatorFormat; }
            set
            {
                m_csvSeparatorFormat = value;
                RaisePropertyChanged("CSVSeparatorFormat");
            }
        }

        public CSVTimeFormatEnum CSVTimeFormat
        {
            get { return m_csvTimeFormat; }
            set
            {
                m_csvTimeFormat = value;
                RaisePropertyChanged("CSVTimeFormat");
            }
        }

        /// <summary>
        /// True when stopping the recording pauses the timer instead of resetting it.
        /// </summary>
        public bool PauseCounter
        {
            get { return m_pauseCounter; }
            set
            {
                m_pauseCounter = value;
                RaisePropertyChanged("PauseCounter");
            }
        }

        public string Version
        {
            get { return m_version; }
            set
            {
                m_version = value;
                RaisePropertyChanged("Version");
            }
        }

        /// <summary>
        /// Throws on a null or malformed stored version, then moves it to the latest.
        /// </summary>
        public void Validate()
        {
            new Version(Version);
            Version = LATEST_VERSION;
        }
    }
}
