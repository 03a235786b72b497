/*
 * Request to subscribe an email address to a collection on a channel, with an optional end date, a
 * language, a message and a download flag. GetAccessRights adds the download right to a base set
 * the caller supplies when the flag is set.
 */
using System;
using System.Runtime.Serialization;

namespace Renmevik.DCPSecurity.Base
{
    [DataContract(Namespace = NetworkServiceDefinition.NAMESPACE, Name = NetworkServiceDefinition.SUBSCRIBE_TO_COLLECTION_REQUEST)]
    public class SubscribeToCollectionRequest
    {
        [DataMember(Name = NetworkServiceDefinition.STCR_CHANNEL_ID, IsRequired = true, Order = 1)]
        public long ChannelId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.STCR_COLLECTION_ID, IsRequired = true, Order = 1)]
        public long CollectionId { get; set; }

        [DataMember(Name = NetworkServiceDefinition.STCR_EMAIL, IsRequired = true, Order = 1)]
        public string Email { get; set; }

        /// <summary>
        /// Nullable, so a request may carry no end date at all.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.STCR_UTC_END_DATE, IsRequired = true, Order = 1)]
        public Nullable<DateTime> UtcEndDate { get; set; }

        [DataMember(Name = NetworkServiceDefinition.STCR_TWOLETTER_LANGUAGE, IsRequired = true, Order = 1)]
        public string TwoLetterLanguage { get; set; }

        [DataMember(Name = NetworkServiceDefinition.STCR_OPTIONAL_MESSAGE, IsRequired = true, Order = 1)]
        public string OptionalMessage { get; set; }

        /// <summary>
        /// Optional and placed at Order 2, so requests without it deserialize with HasDownloadRight
        /// false.
        /// </summary>
        [DataMember(Name = NetworkServiceDefinition.STCR_HAS_DOWNLOAD_RIGHT, IsRequired = false, Order = 2)]
        public bool HasDownloadRight { get; set; }

        /// <summary>
        /// Bitwise OR only adds CanDownloadInColl; rights already in the base set are kept, and a
        /// false flag returns the base set unchanged.
        /// </summary>
        public AccessRightsEnum GetAccessRights(AccessRightsEnum baseAccessRights) 
        {
            var accessRights = baseAccessRights;
            if (HasDownloadRight)
            {
                accessRights |= AccessRightsEnum.CanDownloadInColl;
            }
            return accessRights;
        }
    }
}
