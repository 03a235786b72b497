#region Using directives


#endregion Using directives

namespace Renmevik.Model.Presenter
{
    /// <summary>
    /// Enumeration common to all presenter items regarding their various states
    /// </summary>
    /// <remarks>
    /// Those states' values must define the priority we will use to set them. They are mutually exclusive by definition.
    /// </remarks>
    public enum PresenterItemStateEnum
    {
        /// <summary>
        /// Item is incomplete. For instance a match with 0 ref count is considered as incomplete.
        /// </summary>
        Incomplete = 1,
        /// <summary>
        /// Item is currently being fetched from database
        /// </summary>
        RetrievingData = 2,
        /// <summary>
        /// Item is partially complete for instance if some of the item information is missing but still valid
        /// </summary>
        PartiallyComplete = 3,
        /// <summary>
        /// Item is complete
        /// </summary>
        Complete = 4,
        /// <summary>
        /// Item is currently being updated
        /// </summary>
        UpdatingData = 5,
        /// <summary>
        /// Temporary item not yet added to the database
        /// </summary>
        Temporary = 6,
        /// <summary>
        /// Item is invalid. For instance a match with its source media missing or data file corrupted or invalid.
        /// </summary>
        Invalid = 7,
        /// <summary>
        /// Item has been marked for deletion
        /// </summary>
        Deleted = 8,
        /// <summary>
        /// Data relative to this item has not been accessible. For instance the DCP token that references this item's media
        /// in database has expired or the middleware is down.
        /// </summary>
        Inaccessible = 9,

        // Names the items read for the same states.
        Empty = Incomplete,
        NoData = Incomplete,
        NotInitialized = Incomplete,
        Uploaded = Complete,
        IsValid = Complete,
        DataModelIsValid = Complete,
        Ready = Complete,
    };

    /// <summary>
    /// Interface definition for presenter items States
    /// </summary>
    public interface IPresenterItemState
    {
        /// <summary>
        /// Gets this item's state
        /// </summary>
        PresenterItemStateEnum State
        {
            // Only one state applies at a time. Per the enum remarks, the numeric value sets which
            // state takes priority, so reordering or renumbering changes that priority.
            get;
        }

        /// <summary>
        /// Gets a bool indicating if this item is currently retrieving data i.e if State == PresenterItemStateEnum.RetrievingData
        /// </summary>
        bool IsRetrievingData
        {
            get;
        }

        /// <summary>
        /// Gets a bool indicating if this item is currently updating data i.e if State == PresenterItemStateEnum.UpdatingData
        /// </summary>
        bool IsUpdatingData
        {
            get;
        }

        /// <summary>
        /// Gets the last retrieve state changes i.e state changes since last retrieval.
        /// </summary>
        PresenterItemPropertyState LastRetrieveState
        {
            get;
        }

        /// <summary>
        /// Gets the last update state changes i.e state changes since last update.
        /// </summary>
        PresenterItemPropertyState LastUpdateState
        {
            get;
        }
    }
}
