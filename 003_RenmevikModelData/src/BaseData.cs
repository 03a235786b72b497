/*
 * Abstract base for data objects that serialize to XML, clone themselves, and report changed
 * position ranges to DataChanged listeners through RaiseDataChanged.
 */
using System;
using System.Xml;
using System.Globalization;

namespace Renmevik.Model.Data
{
    public abstract class BaseData : IData, ICloneable
    {
        #region public methods

        public abstract void ReadXml(XmlReader reader);

        public abstract void WriteXml(XmlWriter writer);

        public abstract object Clone();

        public event DataChangedHandler DataChanged;

        #endregion

        #region protected methods

        /// <summary>
        /// Empty by default, so subclasses must override it to copy any state.
        /// </summary>
        public virtual void DeepCopyTo(IData target)
        {
        }

        protected BaseData()
        {
        }

        protected void RaiseDataChanged(IData sender, long startPosition, long endPosition)
        {
            // Skips the call when no handler is attached, because invoking a null delegate throws.
            if (this.DataChanged != null)
            {
                DataChanged(sender, startPosition, endPosition);
            }
        }

        /// <summary>
        /// Invariant culture keeps formatting independent of the machine's current locale.
        /// </summary>
        protected static IFormatProvider g_formatProvider = CultureInfo.InvariantCulture;

        #endregion
    }
}
