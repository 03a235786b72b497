/*
 * Carries the optional profile details sent with an account creation request, serialized under
 * short wire names; every member may be absent from the message without failing deserialization.
 */
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "CreateAccountOptionalInfo")]
    public class CreateAccountOptionalInfo
    {
        [DataMember(Name = "fn", IsRequired = false)]
        public string FirstName { get; set; }

        [DataMember(Name = "ln", IsRequired = false)]
        public string LastName { get; set; }

        [DataMember(Name = "la", IsRequired = false)]
        public string Language { get; set; }

        [DataMember(Name = "or", IsRequired = false)]
        public string Organization { get; set; }

        [DataMember(Name = "ad", IsRequired = false)]
        public string Address { get; set; }

        [DataMember(Name = "zip", IsRequired = false)]
        public string Zip { get; set; }

        [DataMember(Name = "ci", IsRequired = false)]
        public string City { get; set; }

        [DataMember(Name = "co", IsRequired = false)]
        public string Country { get; set; }

        /// <summary>
        /// Being a plain bool, a missing value reads as false.
        /// </summary>
        [DataMember(Name = "wn", IsRequired = false)]
        public bool WantsNewsletter { get; set; }

        /// <summary>
        /// Order 2 places this member after all the others, which keep the default order and are
        /// written alphabetically by wire name.
        /// </summary>
        [DataMember(Name = "af", IsRequired = false, Order = 2)]
        public string ActivityField { get; set; }
    }
}
