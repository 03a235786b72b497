/*
 * Data contract for a channel's state and the current user's permissions, sent under short member
 * names. The constructor sets recognizable defaults: -1 quotas and camera count, NULL_DATETIME
 * expiration, empty strings and every permission false. The read-only properties derive display
 * values from these members. GetChannelUploadStatus copies a subset of the members into a
 * ChannelUploadStatus and maps State through the private ChannelUploadStatusState.
 */
namespace Renmevik.DCPSecurity.Base
{
    using global::System;
    using global::System.Runtime.Serialization;

	[DataContract(Namespace = "http://www.renmevik.com/2013/PlatformServices2013", Name = "ChannelStatus")]
	public class ChannelStatus
	{
		/// <summary>
		/// DataContractSerializer does not run constructors when it deserializes, so these defaults
		/// apply only to instances built in code. Optional members that are missing from a stream
		/// keep their type default, for example 0 for MaxEnabledCameraViewCount rather than -1.
		/// </summary>
		public ChannelStatus()
		{
			ChannelLogoUrl = string.Empty;
			MaximalQuotaInMB = -1;
			CurrentQuotaInMB = -1;
			ExpirationDate = Setting.NULL_DATETIME;
			ChannelOwnerName = string.Empty;
			ChannelOwnerEmail = string.Empty;
			CanUpload = false;
			CanUseTaggingService = false;
            CanModifyTaggingTemplate = false;
            CanViewTaggingTemplate = false;
            CanMergeVideoWithTags = false;
            CanSynchronize = false;
			CanCreateCollection = false;
			CanCreatePersonalAccess = false;
			ManageChannelUrl = string.Empty;
			ManageCollectionsUrl = string.Empty;
			UpgradeChannelUrl = string.Empty;
			AllowedCollectionAccessTypes = null;//Allow all access types by default
			MaxEnabledCameraViewCount = -1;
			this.CanExpandQuota = false;
            this.CanExtendValidity = false;
            this.CanExtendFeatures = false;
		}

		/// <summary>
		/// Members marked IsRequired must appear in the stream, or deserialization throws.
		/// </summary>
		[DataMember(Name = "st", IsRequired = true, Order = 1)]
		public ChannelStatusStateEnum State { get; set; }

		[DataMember(Name = "clu", IsRequired = true, Order = 1)]
		public string ChannelLogoUrl { get; set; }

		[DataMember(Name = "ct", IsRequired = true, Order = 1)]
		public ChannelTypeEnum ChannelType { get; set; }

		[DataMember(Name = "mq", IsRequired = true, Order = 1)]
		public long MaximalQuotaInMB { get; set; }

		[DataMember(Name = "cq", IsRequired = true, Order = 1)]
		public long CurrentQuotaInMB { get; set; }

		[DataMember(Name = "ed", IsRequired = true, Order = 1)]
		public DateTime ExpirationDate { get; set; }

		[DataMember(Name = "con", IsRequired = true, Order = 1)]
		public string ChannelOwnerName { get; set; }

		[DataMember(Name = "coe", IsRequired = true, Order = 1)]
		public string ChannelOwnerEmail { get; set; }

		[DataMember(Name = "cu", IsRequired = true, Order = 1)]
		public bool CanUpload { get; set; }

		[DataMember(Name = "cuts", IsRequired = true, Order = 1)]
		public bool CanUseTaggingService { get; set; }

		[DataMember(Name = "ccc", IsRequired = true, Order = 1)]
		public bool CanCreateCollection { get; set; }

		[DataMember(Name = "ccpa", IsRequired = true, Order = 1)]
		public bool CanCreatePersonalAccess { get; set; }

        [DataMember(Name = "ceq", IsRequired = true, Order = 1)]
        public bool CanExpandQuota { get; set; }

        [DataMember(Name = "cev", IsRequired = true, Order = 1)]
        public bool CanExtendValidity { get; set; }

        [DataMember(Name = "cef", IsRequired = true, Order = 1)]
        public bool CanExtendFeatures { get; set; }

        [DataMember(Name = "mchu", IsRequired = true, Order = 1)]
        public string ManageChannelUrl { get; set; }

		[DataMember(Name = "mcu", IsRequired = true, Order = 1)]
		public string ManageCollectionsUrl { get; set; }
		[DataMember(Name = "uchu", IsRequired = true, Order = 1)]
		public string UpgradeChannelUrl { get; set; }

		/// <summary>
		/// The members from Order 2 onward are optional, so a stream that lacks them still
		/// deserializes.
		/// </summary>
		[DataMember(Name = "acat", IsRequired = false, Order = 2)]
		public CollectionAccessTypeEnum[] AllowedCollectionAccessTypes { get; set; }

        /// <summary>
        /// Help determine if the Renmevik Installer UI should show links
        /// to modify the user's tagging template.
        /// </summary>
        [DataMember(Name = "cmtt", IsRequired = false, Order = 3)]
        public bool CanModifyTaggingTemplate { get; set; }

        /// <summary>
        /// Help determine if the Renmevik Installer UI should show links
        /// to view the user's tagging template.
        /// </summary>
        [DataMember(Name = "cvtt", IsRequired = false, Order = 3)]
        public bool CanViewTaggingTemplate { get; set; }

        [DataMember(Name = "cmvt", IsRequired = false, Order = 4)]
        public bool CanMergeVideoWithTags { get; set; }

        [DataMember(Name = "cs", IsRequired = false, Order = 5)]
        public bool CanSynchronize { get; set; }

        [DataMember(Name = "mecwc", IsRequired = false, Order = 6)]
        public int MaxEnabledCameraViewCount { get; set; }

		#region [properties]

		public bool IsPremiumChannel
		{
			get { return ChannelType.Equals(ChannelTypeEnum.Premium); }
		}

		public bool IsPersonalChannel
		{
			get { return ChannelType.Equals(ChannelTypeEnum.Standard); }
		}

		public bool HasUnlimitedValidity
		{
			get { return ExpirationDate == Setting.NULL_DATETIME; }
		}

		/// <summary>
		/// Falls back to the email whenever the name is null or empty.
		/// </summary>
		public string ChannelOwnerDisplayName
		{
			get
			{
				if (!string.IsNullOrEmpty(ChannelOwnerName))
				{
					return ChannelOwnerName;
				}
				return ChannelOwnerEmail;
			}
		}

		/// <summary>
		/// returns the full email from the mail box according to RFC 822, standard for the format of ARPA Internet text messages
		/// </summary>
		public string ChannelOwnerFullEmail
		{
			get
			{
				// Without an email the result is empty even when a name exists; with both set, the
				// result is the name in double quotes, a space, then the email in angle brackets.
				if (string.IsNullOrEmpty(ChannelOwnerEmail))
				{
					return string.Empty;
				}

				if (!string.IsNullOrEmpty(ChannelOwnerName))
				{
					return "\"" + ChannelOwnerName + "\" <" + ChannelOwnerEmail + ">";
				}

				return ChannelOwnerEmail;
			}
		}

		public int CurrentQuotaInPercent
		{
			get
			{
				// Works on the megabyte values, so the constructor's -1 maximum reports 100.
				if (MaximalQuotaInMB <= 0)
				{
					return 100;
				}

				// Example: 250 of 1000 MB gives 25; 1200 of 1000 gives 120, which the next checks
				// clamp to 100.
				double normalizedValue = (100.0 * CurrentQuotaInMB) / MaximalQuotaInMB;
				int quotaInPercent = (int)(Math.Round(normalizedValue));

				if (quotaInPercent < 0)
				{
					return 0;
				}
				if (quotaInPercent > 100)
				{
					return 100;
				}

				return quotaInPercent;
			}
		}

		/// <summary>
		/// True only for two or more views, so the default -1, 0 and 1 all read as disabled.
		/// </summary>
		public bool IsMultiCameraViewsEnabled
		{
			get { return MaxEnabledCameraViewCount > 1; }
		}

		#endregion

		#region [channel statut informations]

		public ChannelUploadStatus GetChannelUploadStatus()
		{
			// The initializer leaves out CanUpload, the tagging and synchronization flags,
			// CanCreatePersonalAccess, AllowedCollectionAccessTypes and MaxEnabledCameraViewCount.
			ChannelUploadStatus channelUploadStatus = new ChannelUploadStatus
			{
				State = this.ChannelUploadStatusState,
				ChannelLogoUrl = ChannelLogoUrl,
				ChannelType = ChannelType,
				MaximalQuotaInMB = MaximalQuotaInMB,
				CurrentQuotaInMB = CurrentQuotaInMB,
				ExpirationDate = ExpirationDate,
				ChannelOwnerName = ChannelOwnerName,
				ChannelOwnerEmail = ChannelOwnerEmail,
				CanExpandQuota = CanExpandQuota,
				CanExtendValidity = CanExtendValidity,
				CanExtendFeatures = CanExtendFeatures,
				CanCreateCollection = CanCreateCollection,
				ManageChannelUrl = ManageChannelUrl,
				ManageCollectionsUrl = ManageCollectionsUrl,
				UpgradeChannelUrl = UpgradeChannelUrl				
			};

			return channelUploadStatus;
		}

		private ChannelUploadStatusStateEnum ChannelUploadStatusState
		{
			get
			{
				// Each known state maps to the upload state of the same name; any other value
				// falls back to ChannelValidityHasExpired.
				switch (State)
				{
					case ChannelStatusStateEnum.ChannelIsOk:
						return ChannelUploadStatusStateEnum.ChannelIsOk;
					case ChannelStatusStateEnum.QuotaHasBeenReached:
						return ChannelUploadStatusStateEnum.QuotaHasBeenReached;
					case ChannelStatusStateEnum.ChannelValidityHasExpired:
						return ChannelUploadStatusStateEnum.ChannelValidityHasExpired;
					case ChannelStatusStateEnum.ChannelTemporaryLockedForMaintenance:
						return ChannelUploadStatusStateEnum.ChannelTemporaryLockedForMaintenance;
					default:
						return ChannelUploadStatusStateEnum.ChannelValidityHasExpired;
				}
			}
		}

		#endregion

	}
}
