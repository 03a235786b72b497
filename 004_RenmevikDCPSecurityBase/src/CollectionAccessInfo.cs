using System;

namespace Renmevik.DCPSecurity.Base
{
    /// <summary>
    /// ==============================================================
    ///  Collection Access
    /// 
    ///  Description : Base structure
    /// ==============================================================
    /// </summary>
    public class CollectionAccessInfo
    {
        // Collection Access Type ------------------
        public enum TypeEnum
        {
            Undefined = 0,
            IndividualAccepted,
            IndividualPending,
            Personal,
            ByUser
        }
         
        // Meta access rights
        public int MemberId { get; set; }
        public Int64 CollectionId { get; set; }

        public AdminRightsEnum AdminRightsValue { get; set; }
        public AccessRightsEnum AccessRightsValue { get; set; }

        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }

        public Guid AccessId { get; set; }

        public bool IsPersonal { get; set; }
        public bool IsCreatedByUser { get; set; }

        public bool IsFeeBased { get; set; }
        public decimal Fee { get; set; }
        public CurrencyInfo.CurrencyEnum Currency { get; set; }

        /// <summary>
        /// Identifies if an IsFeeBased collection has been fully paid.
        /// </summary>
        public bool IsFinalized { get; set; }

        /// <summary>
        /// Identifies if an Collection is related or not to MyRenmevik
        /// </summary>
        public bool IsMyRenmevikContent { get; set; }


        // IMPORTANT :
        // ===========
        // The semantic used to identify that the collection has not
        // a limited validity is EndDate = Setting.NULL_DATETIME.
        // =========== 
        public bool HasUnlimitedValidity { get { return (EndDate == Setting.NULL_DATETIME); } }

        public bool HasExpired { get { return (!HasUnlimitedValidity && (EndDate < DateTime.UtcNow)); } }

        public bool IsActiv { get { return ((!HasExpired) && (StartDate <= DateTime.UtcNow)); } }

        /// <summary>
        /// Unlike ChannelAndCollectionAccessInfo, a fee-based access counts as active only once
        /// IsFinalized is also set.
        /// </summary>
        public bool IsActivFeeBased { get { return (IsFeeBased && IsFinalized && !HasExpired); } }

        public bool CanUnsubscribe { get { return (!IsActivFeeBased && !IsPersonal && !IsMyRenmevikContent); } }

        /// <summary>
        /// Overridden in subclasses to give the concrete access type; the base always reports
        /// Undefined.
        /// </summary>
        public virtual TypeEnum Type { get { return TypeEnum.Undefined; } }   

    }
}
