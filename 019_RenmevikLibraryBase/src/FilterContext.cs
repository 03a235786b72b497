using System.Runtime.Serialization;

namespace Renmevik.Library.Base
{
    /// <summary>
    /// The filters applied to a search.
    /// </summary>
    [DataContract]
    public class FilterContext
    {
        [DataMember]
        public IFilter[] Filters { get; set; }

        public bool HasFilter
        {
            get { return this.Filters != null && this.Filters.Length > 0; }
        }
    }
}
