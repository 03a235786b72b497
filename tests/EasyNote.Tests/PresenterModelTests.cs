/*
 * Tests the local presenter data model on disk. A notebook is built through the factory of a
 * PresenterContext rooted in a fresh temporary directory and saved with UpdateDB. It is then
 * reloaded, counted, filtered into a paged playlist or removed from the global cache. Each test
 * uses its own directory, so saved data never leaks between tests, and reloading uses a second
 * context on the same directory.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Renmevik.Library.Base;
using Renmevik.Model.LocalPresenter;
using Renmevik.Model.Presenter;
using Renmevik.Model.Tagging;
using Xunit;

namespace EasyNote.Tests
{
	public class PresenterModelTests
	{
		static string NewDirectory ()
		{
			return Directory.CreateDirectory (Path.Combine (Path.GetTempPath (), Path.GetRandomFileName ())).FullName;
		}

		// A saved notebook with one scene holding the given segments, each with one keyword.
		static IPresenterItemMatch Notebook (PresenterContext context, params string[] keywords)
		{
			// With keywords Goal and Foul, this makes segments from 0 to 5 and from 10 to 15,
			// named Event 0 and Event 1, each tagged with category Action and the keyword as
			// value. The match is registered in the cache before the scene is added, and UpdateDB
			// saves the whole match at the end.
			var factory = context.GlobalCacheManager.PresenterItemFactory;
			var match = factory.CreateTempMatch (true);
			match.Name = "Game";
			context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (match, true);
			var scene = factory.CreateTempScene (true);
			match.AddScene (scene);
			for (int i = 0; i < keywords.Length; i++) {
				var segment = factory.CreateSegment (scene, i * 10, i * 10 + 5, "Event " + i);
				segment.AddKeyword (new Keyword (new[] { "Action", keywords[i] }));
			}
			match.UpdateDB (PresenterItemPropertyEnum.MatchAll);
			return match;
		}

		[Fact]
		public void MatchFromPanelIsSavedAndReloaded ()
		{
			string directory = NewDirectory ();
			var context = new PresenterContext (directory);
			var template = ((IPresenterItemTaggingTemplateFactory)context.GlobalCacheManager.PresenterItemFactory).CreateTempTaggingTemplate (true);
			template.TaggingPanel = new TaggingPanel { PanelWidth = 3, PanelHeight = 2 };
			context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (template, true);
			var match = Notebook (context, "Goal", "Foul");
			// The template reference is set after Notebook has already saved, so the match is
			// saved again to store it.
			match.TaggingTemplateReference = template.ContentReference;
			match.UpdateDB (PresenterItemPropertyEnum.MatchAll);

			var reloaded = new PresenterContext (directory);
			IPresenterItemMatch loaded = null;
			IPresenterItemTaggingTemplate loadedTemplate = null;
			reloaded.GlobalCacheManager.MatchLoaded += (m, state) => loaded = m;
			reloaded.GlobalCacheManager.TaggingTemplateLoaded += (t, state) => loadedTemplate = t;
			// Both loads are expected to raise their events before returning, since the results
			// are read right after. The template reference comes from the reloaded match, not the
			// original.
			reloaded.GlobalCacheManager.LoadMatch (match.ContentReference, null);
			reloaded.GlobalCacheManager.LoadTaggingTemplate (loaded.TaggingTemplateReference, null);

			Assert.Equal ("Game", loaded.Name);
			var segments = loaded.SceneList.Single ().SegmentList;
			Assert.Equal (new[] { "Event 0", "Event 1" }, segments.Select (s => s.Name));
			// Index 0 of a keyword is its category and index 1 its value.
			Assert.Equal ("Foul", segments[1].KeywordList.Single ()[1]);
			// The cache must return the same segment instance that the loaded match holds.
			Assert.Same (segments[1], reloaded.GlobalCacheManager.PresenterDataGlobalCache.FindPresenterItem (segments[1].ContentReference));
			Assert.Equal (3, loadedTemplate.TaggingPanel.PanelWidth);
		}

		[Fact]
		public void KeywordStatisticsCountSegmentsPerValue ()
		{
			var match = Notebook (new PresenterContext (NewDirectory ()), "Goal", "Foul", "Goal");
			var stats = new KeywordStats ();
			stats.AddDocument (match);
			Assert.Equal (3, stats.SectorCount);
			// Three segments are counted. The two Goal segments are found under lower-case keys,
			// although the keywords were written as Action and Goal.
			Assert.Equal (2, stats.CategoryMap["action"].ValueMap["goal"].SectorCount);
		}

		[Fact]
		public void SmartPlaylistGrowsPageByPageToItsEnd ()
		{
			var context = new PresenterContext (NewDirectory ());
			Notebook (context, "Goal", "Foul", "Goal", "Goal", "Goal");
			var filter = new KeywordFilter (new List<KeywordFilterItem> { new KeywordFilterItem { Keyword = new Keyword (new[] { "Action", "Goal" }) } }, IFilter.FilterSourceFlags.Tag);
			var search = new SearchContext { FilterContext = new FilterContext { Filters = new IFilter[] { filter } } };
			// Four of the five segments match Goal. They are expected to arrive as one page of 3
			// and one of 1, after which CanGrow is false and every item has been retrieved; a null
			// section list counts as 0.
			var playlist = context.GlobalCacheManager.PresenterItemFactory.CreateSegmentSmartPlaylist (1, 1, search, 0, 0, 3, false);
			var pages = new List<int> ();
			playlist.Grown += (sender, sections, position) => pages.Add (sections == null ? 0 : sections.Count);
			while (playlist.CanGrow (PlaylistGrowPosition.Middle))
				playlist.GrowAsync (PlaylistGrowPosition.Middle);
			Assert.Equal (new[] { 3, 1 }, pages);
			Assert.True (playlist.AllItemsRetrieved);
		}

		[Fact]
		public void RemovedItemIsGoneFromTheCache ()
		{
			var context = new PresenterContext (NewDirectory ());
			var match = Notebook (context, "Goal", "Foul");
			var cache = context.GlobalCacheManager.PresenterDataGlobalCache;
			var scene = match.SceneList[0];
			var segment = scene.SegmentList[0];
			// Removing a segment must also drop it from its scene's list, and removing the match
			// must also drop its scene from the cache.
			cache.RemovePresenterItem (segment, true);
			Assert.Null (cache.FindPresenterItem (segment.ContentReference));
			Assert.Single (scene.SegmentList);
			cache.RemovePresenterItem (match, true);
			Assert.Null (cache.FindPresenterItem (scene.ContentReference));
			Assert.Null (cache.FindPresenterItem (match.ContentReference));
		}
	}
}
