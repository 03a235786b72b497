/*
 * Four visitors keep keywords and descriptions in step between a presenter item and drawing nodes.
 * KeywordNodeRemoveVisitor marks keyword nodes whose keyword no longer appears on the item, and
 * DescriptionNodeUpdateVisitor writes the item's description into description nodes.
 * PIKeywordUpdateVisitor adds node keywords missing from the item and, once Finish runs after all
 * visits, removes item keywords that no visited node carried. PIDescriptionUpdateVisitor copies
 * node text back into the item's description. Keywords are matched by comparing
 * KeywordNode.KeywordStringFromStringList output with the node's KeywordString.
 */
using System;
using System.Collections.Generic;


using Renmevik.Library.Base;
using Renmevik.Model.Data;

using Renmevik.Model.Drawing;

namespace Renmevik.Model.Presenter
{

	/// <summary>
	///     Summary description for KeywordNodeRemoveVisitor.
	/// </summary>
	internal class KeywordNodeRemoveVisitor : GroupVisitor, IVisitor<IKeywordNode>
	{
		private IPresenterItem m_presenterItem;

		public KeywordNodeRemoveVisitor(IPresenterItem presenterItem)
		{
			m_presenterItem = presenterItem;
		}

		public void Visit(IKeywordNode keywordNode)
		{
			bool foundIt = false;
			// Linear scan comparing the string form of each item keyword with the node's keyword
			// string.
			foreach(Keyword keyword in m_presenterItem.KeywordList)
			{
				string keywordString = KeywordNode.KeywordStringFromStringList(keyword);
				if (keywordNode.KeywordString == keywordString)
				{
					foundIt = true;
					break;
				}
			}
			if (!foundIt)
			{
				// The flag is OR-ed in, keeping the node's other flags; the node is not removed
				// here.
				keywordNode.TempFlags |= TempNodeFlags.NodeIsBeingDeleted;
			}
		}
	}



	/// <summary>
	///    Summary description for DescriptionNodeUpdateVisitor.
	/// </summary>
	internal class DescriptionNodeUpdateVisitor : GroupVisitor, IVisitor<IDescriptionNode>
	{
		private IPresenterItem m_presenterItem;

		public DescriptionNodeUpdateVisitor(IPresenterItem presenterItem)
		{
			m_presenterItem = presenterItem;
		}

		
		public void Visit(IDescriptionNode descriptionNode)
		{
			descriptionNode.Text = new StringConstData(m_presenterItem.Description);
		}
	}



	/// <summary>
	///    Summary description for PIKeywordUpdateVisitor.
	/// </summary>
	internal class PIKeywordUpdateVisitor : GroupVisitor, IVisitor<IKeywordNode>
	{
		private IPresenterItem m_presenterItem;
		private List<string> m_visitedKeywordStrings;

		public PIKeywordUpdateVisitor(IPresenterItem presenterItem)
		{
			m_presenterItem = presenterItem;  
			m_visitedKeywordStrings = new List<string>();
		}

		/// <summary>
		/// Call only after every Visit. Walks back to front so RemoveAt does not shift entries
		/// still to be checked.
		/// </summary>
		public void Finish()
		{
			for (int i = m_presenterItem.KeywordList.Count - 1; i >= 0; i--)
			{
				Keyword keyword = m_presenterItem.KeywordList[i];
				string keywordString = KeywordNode.KeywordStringFromStringList(keyword);
				if (!m_visitedKeywordStrings.Contains(keywordString))
				{
					m_presenterItem.KeywordList.RemoveAt(i);
				}
			}
		}

		public void Visit(IKeywordNode keywordNode)
		{
			// Recorded before the lookup, so Finish also keeps keywords that were already on the
			// item.
			m_visitedKeywordStrings.Add(keywordNode.KeywordString);
			bool foundIt = false;
			foreach(Keyword keyword in m_presenterItem.KeywordList)
			{
				string keywordString = KeywordNode.KeywordStringFromStringList(keyword);
				if (keywordNode.KeywordString == keywordString)
				{
					foundIt = true;
					break;
				}
			}
			if (!foundIt)
			{
				// The new keyword is built from the node's parts rather than its joined string.
				Keyword newKeyword = new Keyword(keywordNode.KeywordParts);
				m_presenterItem.KeywordList.Add(newKeyword);
			}
		}
	}


	/// <summary>
	///    Summary description for PIDescriptionUpdateVisitor.
	/// </summary>
	internal class PIDescriptionUpdateVisitor : GroupVisitor, IVisitor<IDescriptionNode>
	{
		private IPresenterItem m_presenterItem;

		public PIDescriptionUpdateVisitor(IPresenterItem presenterItem)
		{
			m_presenterItem = presenterItem;
		}

		public void Visit(IDescriptionNode descriptionNode)
		{
			// Only the text value at DataTime.Zero reaches the item.
			m_presenterItem.Description = descriptionNode.Text.GetValue(DataTime.Zero);
		}
	}
}
