/*
 * Sort direction for ordering results: ascending or descending.
 */
using System.Security.Cryptography;

namespace Renmevik.Common
{
    public enum SortOrder
    {
        ASC,
        DESC,
    };
}
