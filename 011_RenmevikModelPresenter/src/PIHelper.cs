/*
 * Static lookups over the presenter item tree and its playlist wrappers. Parent searches climb
 * Parent links. GetParentChannel first descends from a playlist to its first section, then to that
 * section's first sector and the item it wraps, and then climbs to the nearest channel. The
 * segment, match, collection and playlist getters unwrap playlist sectors, and
 * CreateSegmentDCPReference assembles a segment reference from the match and scene above a sector.
 */
using System;
using Renmevik.Common;
using Renmevik.Library.Base;
using System.Runtime.CompilerServices;

namespace Renmevik.Model.Presenter
{
	[Obsolete]
	public class PIHelper
	{
		public static IPresenterItem FindPresenterItem(DCPReference contentReference, IPresenterItem item)
		{
			// The work is done by the helper held in the item's PresenterContext.
			return item.PresenterContext.PIHelperInternal.FindPresenterItem(contentReference, item);
		}

		public static IPresenterItem FindParentPresenterItem(DCPReference parentContentReference, IPresenterItem item)
		{
			// Position and comment id are cleared first, so a reference into a clip or comment
			// still matches its tree item.
			parentContentReference = GetTreeItemContentReference(parentContentReference);
			
			if (item == null)
				throw new PresenterModelException("PIHelper.FindParentPresenterItem: item == null");

			// Returns null when the reference is neither the item nor one of its ancestors.
			if (parentContentReference.IsEqualOrParentOf(item.ContentReference))
			{
				while (item.ContentReference != parentContentReference)
				{
					// Climbs one level per pass; running off the root throws, since the check
					// above implied an ancestor exists.
					item = item.Parent;
					if (item == null)
						throw new PresenterModelException("PIHelper.FindParentPresenterItem: item == null unexpectedly");
				}

				return item;
			}

			return null;
		}

		/// <summary>
		/// Searches every scene of the match in order and returns the first segment with that id,
		/// or null.
		/// </summary>
		public static IPresenterItemSegment FindSegment(long segmentId, IPresenterItemMatch match)
		{
			foreach (IPresenterItemScene currScene in match.SceneList)
			{
				foreach (IPresenterItemSegment currSegment in currScene.SegmentList)
				{
					if (currSegment.ContentReference.SegmentId == segmentId)
					{
						return currSegment;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Sets all parts of DCPReference but Item itself to -1 ("Item not specified")
		/// </summary>
		public static DCPReference GetTreeItemContentReference(DCPReference contentReference)
		{
			// A null reference passes through unchanged.
			if (contentReference != null)
			{
				if (contentReference.Position >= 0 ||
					contentReference.TextualCommentId > 0)
				{
					// Copies before clearing, so the caller's reference keeps its values. Example:
					// Position 5 and TextualCommentId 3 give a copy with -1 and 0. A reference
					// with nothing to clear is returned as is.
					contentReference = new DCPReference(contentReference);
					contentReference.Position = -1;
					contentReference.TextualCommentId = 0;
				}
			}
			return contentReference;
		}

		/// <summary>
		/// Tries to find the PI above Sector which is a channel
		/// </summary>
		/// <param name="presenterItem"></param>
		/// <returns></returns>
		public static IPresenterItemChannel GetParentChannel(IPresenterItem presenterItem)
		{
			IPlaylistBase pl = presenterItem as IPlaylistBase;
			if (pl != null)
			{
				// Only the first section is followed; no sections or a null list gives null.
				if (pl.PlaylistSectionList != null &&
					pl.PlaylistSectionList.Count > 0)
				{
					presenterItem = pl.PlaylistSectionList[0];
				}
				else
				{
					// null means we couldn't find a channel
					return null;
				}
			}

			IPlaylistSection pls = presenterItem as IPlaylistSection;
			if (pls != null)
			{
				if (pls.PlaylistSectorList != null &&
					pls.PlaylistSectorList.Count > 0)
				{
					presenterItem = pls.PlaylistSectorList[0];
				}
				else
				{
					// null means we couldn't find a channel
					return null;
				}
			}

			IPlaylistSector plsec = presenterItem as IPlaylistSector;
			if (plsec != null)
			{
				// A playlist sector wraps a presenter item, and the climb starts from that item.
				presenterItem = plsec.PresenterItem;
				if (presenterItem == null)
				{
					return null;
				}
			}

			// Climbs from the item itself, so a channel passed in is returned directly; reaching
			// the root gives null.
			while (presenterItem != null)
			{
				IPresenterItemChannel channel = presenterItem as IPresenterItemChannel;
				if (channel != null)
				{
					return channel;
				}

				presenterItem = presenterItem.Parent;
			}

			try { throw new Exception(); }
			catch (Exception) { }

			return null;
		}

		public static IPresenterItemSegment GetSegment(IPresenterItemSector sector)
		{
			// A playlist sector yields its wrapped item; any other sector is returned only if it
			// is itself a segment, otherwise null.
			IPlaylistSector pls = sector as IPlaylistSector;
			if (pls != null)
			{
				return pls.PresenterItem as IPresenterItemSegment;
			}
			else
			{
				return sector as IPresenterItemSegment;
			}
		}

		public static IPresenterItemMatch GetParentMatch(IPresenterItemSector sector)
		{
			IPresenterItemSegment segment = GetSegment(sector);
			if (segment != null && segment.ParentScene != null)
				return segment.ParentScene.ParentMatch;
			return null;
		}

		public static IPlaylistBase GetParentPlaylist(IPresenterItemSector sector)
		{
			IPlaylistSector pls = sector as IPlaylistSector;
			if (pls != null && pls.ParentPlaylistSection != null)
				return pls.ParentPlaylistSection.ParentPlaylist;
			return null;
		}

		public static IPresenterItemCollection GetParentCollection(IPresenterItemSector sector)
		{
			IPresenterItemMatch match = GetParentMatch(sector);
			if (match != null)
				return match.ParentCollection;
			return null;
		}

		public static DCPReference CreateSegmentDCPReference(IPresenterItemSector sector, bool useOriginalStaticPlaylistItemReference)
		{
			// With the flag set, a static playlist sector's stored OriginalReference wins over a
			// rebuilt one.
			if (useOriginalStaticPlaylistItemReference)
			{
				IStaticPlaylistSector sps = sector as IStaticPlaylistSector;
				if (sps != null && sps.OriginalReference != null)
				{
					return sps.OriginalReference;
				}
			}

			IPresenterItemSegment segment = GetSegment(sector);
			IPresenterItemMatch parentMatch = GetParentMatch(sector);
			// Needs segment, scene, match and the match's reference; any missing link gives null.
			if (segment != null &&
				segment.ParentScene != null &&
				parentMatch != null &&
				parentMatch.ContentReference != null)
			{
				// Pool and collection ids come from the match's reference, the rest from the
				// match, scene and segment ids.
				return new DCPReference(
					parentMatch.ContentReference.PoolId,
					parentMatch.ContentReference.CollectionId,
					parentMatch.Id,
					segment.ParentScene.Id,
					segment.Id);
			}

			return null;
		}
	}
}
