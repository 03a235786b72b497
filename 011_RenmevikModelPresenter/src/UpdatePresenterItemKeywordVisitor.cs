/*
 * Renames or deletes a keyword prefix in the keyword lists of matches, scenes and segments chosen
 * by a type mask. Visit tests the item's type against the mask bits and skips items without a
 * keyword list; UpdateKeywordList then edits the list in place.
 */
using Renmevik.Library.Base;

namespace Renmevik.Model.Presenter
{
    /// <summary>
	///     Allows visiting PresenterItem keywords and drawings and modifying the keywords.
	/// </summary>
	public class UpdatePresenterItemKeywordVisitor : IPresenterItemVisitor
	{
        PresenterItemTypeEnum m_presenterItemType;
        Keyword m_oldPrefix;
        Keyword m_newPrefix;

        public UpdatePresenterItemKeywordVisitor(PresenterItemTypeEnum presenterItemType, Keyword oldPrefix, Keyword newPrefix)
		{
            m_presenterItemType = presenterItemType;
            m_oldPrefix = oldPrefix;
            m_newPrefix = newPrefix;
        }

		#region IPresenterItemVisitor Members

		/// <summary>
		/// Visits a keyword of a presenterItem
		/// </summary>
		/// <param name="presenterItem">the presenter item to visit</param>
		public void Visit(IPresenterItem presenterItem)
		{
            // Type bits are tested separately. Example: a Scene|Segment mask updates scenes and
            // segments but leaves matches alone.
            if ((presenterItem is IPresenterItemMatch && (m_presenterItemType & PresenterItemTypeEnum.Match) != 0) ||
                (presenterItem is IPresenterItemScene && (m_presenterItemType & PresenterItemTypeEnum.Scene) != 0) ||
                (presenterItem is IPresenterItemSegment && (m_presenterItemType & PresenterItemTypeEnum.Segment) != 0))
            {
                // Items without a keyword list are skipped.
                if (!presenterItem.IsKeywordListNull)
                {
                    KeywordList keywordList = presenterItem.KeywordList;
                    UpdateKeywordList(keywordList, m_oldPrefix, m_newPrefix);
                }
            }
		}


        #endregion

        public static void UpdateKeywordList(KeywordList keywordList, Keyword oldPrefix, Keyword newPrefix)
        {
            // A null old prefix leaves the list untouched; a null new prefix means delete.
            if(oldPrefix != null)
            {
                if(newPrefix != null)
                {
                    // edit in place to preserve KeywordMetadata
                    keywordList.EditingModifyPrefix(oldPrefix, newPrefix);
                }
                else
                {
                    keywordList.EditingDeletePrefix(oldPrefix);
                }
            }
        }
    }
}
