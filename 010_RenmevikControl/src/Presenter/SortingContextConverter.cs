/*
 * Turns a SortingContext into a short label naming the current sort, for display in a one-way
 * binding. Convert passes the bound value through an as cast to the static FormatSortingOrder. A
 * value of any other type therefore acts like null and gives an empty string. The label depends on
 * both SortOrder and IsAscending. The descending labels mostly come from PresenterCommonStrings,
 * while several ascending labels are literal text.
 */
using Renmevik.Control.Presenter.Resources;
using Renmevik.Library.Base;
using System;
using System.Globalization;
using System.Windows.Data;

namespace Renmevik.Control.Presenter
{
    public class SortingContextConverter : IValueConverter
    {

        public object Convert(object value, Type targetType,
          object parameter, CultureInfo culture)
        {
            SortingContext sortingContext = value as SortingContext;
            return FormatSortingOrder(sortingContext);
        }

        public object ConvertBack(object value, Type targetType,
          object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Get the string representation of the given sortingContext
        /// </summary>
        /// <param name="sortingContext"></param>
        /// <returns></returns>
        public static string FormatSortingOrder(SortingContext sortingContext)
        {
            if (sortingContext != null)
            {
                // Every case returns directly, so no case falls through to the next.
                switch (sortingContext.SortOrder)
                {
                    // ClipTitle and LibraryTitle share the same A–Z and Z–A labels, so the label
                    // alone does not show which title is sorted.
                    case SortingContext.SortOrderEnum.ClipTitle:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_ZA;
                        else
                            return PresenterCommonStrings.IDS_SORT_AZ;
                    case SortingContext.SortOrderEnum.LibraryTitle:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_ZA;
                        else
                            return PresenterCommonStrings.IDS_SORT_AZ;
                    // For count-based and date-based orders, IsAscending false gives the "most" or
                    // "newest" label. For example, DateCreated descending gives the most-recent
                    // label and ascending gives "Oldest".
                    case SortingContext.SortOrderEnum.MostViewedLocalHistory:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_MOST_VIEWED;
                        else
                            return "Less popular";
                    case SortingContext.SortOrderEnum.DateCreated:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_MOST_RECENT;
                        else
                            return "Oldest";
                    // The label follows IsAscending, not the member name: true gives "Oldest
                    // modified".
                    case SortingContext.SortOrderEnum.DateLastModifiedDesc:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_LAST_MODIFED;
                        else
                            return "Oldest modified";
                    case SortingContext.SortOrderEnum.MostViews:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_MOST_DISCUSSED;
                        else
                            return "Less discussed";
                    case SortingContext.SortOrderEnum.Categories:
                        if (!sortingContext.IsAscending)
                            return PresenterCommonStrings.IDS_SORT_MOST_CONTENT;
                        else
                            return "Less content";

                    // LibraryOrder treats ascending as the custom order itself and descending as
                    // its reverse.
                    case SortingContext.SortOrderEnum.LibraryOrder:
                        if (!sortingContext.IsAscending)
                            return "Reverse custom order";
                        else
                            return PresenterCommonStrings.IDS_SORT_CUSTOM_ORDER;
                    // Any SortOrder value without a case gets a fixed placeholder label, not an
                    // empty string.
                    default:
                        return "Undefined sorting";

                }
            }
           
            // Reached only when sortingContext is null, which gives an empty label.
            return string.Empty;
        }
    }
}
