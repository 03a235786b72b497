using System.ComponentModel;

using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Model navigation settings.
    /// </summary>
    public interface INavigationSettings : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the current navigation tree definition list instance or null.
        /// </summary>
        NavigationTreeDefinitionList NavigationTreeDefinitionList { get; }

        /// <summary>
        /// Gets a value indicating whether a <see cref="NavigationTreeDefinitionList"/> instance is available.
        /// </summary>
        bool HasNavigationTreeDefinitionList { get; }

        /// <summary>
        /// Gets the default navigation tree definition.
        /// </summary>
        NavigationTreeDefinition DefaultNavigationTreeDefinition { get; }

        /// <summary>
        /// Gets the default navigation header.
        /// </summary>
        NavigationHeader DefaultNavigationHeader { get; }

        /// <summary>
        /// Requests retrieval of <see cref="NavigationTreeDefinitionList"/>.
        /// </summary>
        void RetrieveNavigationTreeDefinitionList();

        /// <summary>
        /// Gets a value indicating whether the Retriever is in a processing state.
        /// </summary>
        bool IsRetrievingNavigationDefinitionTreeList { get; }

        /// <summary>
        /// Event raised when the navigation tree definition list is retrieved.
        /// </summary>
        event NavigationTreeDefinitionListRetrievedHandler NavigationTreeDefinitionListRetrieved;

        /// <summary>
        /// Event raised on retrieval error.
        /// </summary>
        event DataAccessorErrorHandler NavigationTreeDefinitionListRetrieveError;

        /// <summary>
        /// Request a change to a new NavigationDefinitionList for the account.
        /// </summary>
        /// <param name="navigationTree">the navigation tree for the account.</param>
        void UpdateNavigationTreeDefinitionList(NavigationTreeDefinitionList navigationTree);

        /// <summary>
        /// Event raised when the navigation tree definition Item is updated and causes the NavigationTreeDefinitionList to push an update to the server.
        /// </summary>
        event NavigationTreeDefinitionListUpdatedHandler NavigationTreeDefinitionListUpdated;

        /// <summary>
        /// Event raised on update error.
        /// </summary>
        event DataAccessorErrorHandler NavigationTreeDefinitionListUpdateError;
    }
}
