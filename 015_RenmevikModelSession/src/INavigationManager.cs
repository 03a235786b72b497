using System.ComponentModel;

using Renmevik.Library.Base;

namespace Renmevik.Model.Session
{
    /// <summary>
    /// Supports global navigation management
    /// </summary>
    public interface INavigationManager : INotifyPropertyChanged
    {
        /// <summary>
        /// Gets the navigation settings.
        /// </summary>
        INavigationSettings NavigationSettings { get; }

        /// <summary>
        /// Gets a value indicating whether the navigation may be displayed by default or whether it needs to be revealed first.
        /// </summary>
        bool MustBeInitWithNavigationByDefault { get; }

        /// <summary>
        /// Creates an initial Navigation Context object.
        /// </summary>
        /// <returns>The <see cref="NavigationContext"/> instance.</returns>
        NavigationContext CreateDefaultNavigationContext();

        /// <summary>
        /// Gets or sets the current navigation tree.
        /// </summary>
        NavigationTreeDefinition CurrentNavigationTree { get; set; }

        /// <summary>
        /// Gets the navigation.
        /// </summary>
        /// <returns>The <see cref="NavigationTreeDefinitionItem.SearchResultTypeEnum"/> instance.</returns>
        NavigationTreeDefinitionItem.SearchResultTypeEnum GetCurrentNavigationSearchResultType();

        /// <summary>
        /// Gets the parent navigation.
        /// </summary>
        /// <returns>The <see cref="NavigationTreeDefinitionItem.SearchResultTypeEnum"/> instance.</returns>
        NavigationTreeDefinitionItem.SearchResultTypeEnum GetParentNavigationSearchResultType();
    }
}
