/*
 * Exercises view models against fake interfaces and a real local notebook context. Fake, a
 * DispatchProxy, answers interface members from a table keyed by member name and logs every call.
 * Tests can therefore feed dependencies and later pull out the arguments passed to them, such as
 * the list given to UpdateNavigationTreeDefinitionList or the handler registered through
 * add_FilterListRetrieved. Helpers build tree definitions, a fake settings object and an editor
 * that is already initialized and activated. Notebook builds an on-disk context whose segments
 * each carry one keyword. The tests cover routed command bindings on Android views, the
 * tree-definition editor, the keyword filter and keyword editor trees, and a channel lister run
 * against the server fixture.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Input;
using Renmevik.Common;
using Renmevik.DCPSecurity.Base;
using Renmevik.Library.Base;
using Renmevik.Model.Presenter;
using Renmevik.Model.Session;
using Renmevik.Model.WebSession;
using Renmevik.ViewModel;
using Renmevik.ViewModel.Presenter;
using Renmevik.ViewModel.Publisher;
using Renmevik.Windows.Input;
using Xunit;

namespace EasyNote.Tests
{
	public class ViewModelTests
	{
		// Answers the members of an interface from a table (getters without "get_"); records calls.
		public class Fake : DispatchProxy
		{
			/// <summary>
			/// Looked up by member name with every "get_" removed, so a getter such as
			/// get_NavigationSettings reads the "NavigationSettings" entry, while a method such as
			/// GetCurrentChannel reads its own name.
			/// </summary>
			public Dictionary<string, object> Values;
			/// <summary>
			/// Each invocation is appended in call order, including getters and event add_ and
			/// remove_ accessors, so tests can search the log by name and read the arguments.
			/// </summary>
			public List<(string, object[])> Calls = new List<(string, object[])> ();

			/// <summary>
			/// Create&lt;T, Fake&gt; only accepts an interface for T. The proxy is cast back to
			/// Fake to attach the table, which must be in place before any member is called because
			/// Invoke reads it.
			/// </summary>
			public static T Of<T> (Dictionary<string, object> values)
			{
				T proxy = Create<T, Fake> ();
				((Fake)(object)proxy).Values = values;
				return proxy;
			}

			protected override object Invoke (MethodInfo method, object[] args)
			{
				Calls.Add ((method.Name, args));
				object value;
				if (Values.TryGetValue (method.Name.Replace ("get_", ""), out value)) return value;
				// Unlisted members return a default: a zero-filled instance for value types (an
				// unlisted bool getter gives false) and null for reference types and void.
				return method.ReturnType.IsValueType && method.ReturnType != typeof (void) ? System.Activator.CreateInstance (method.ReturnType) : null;
			}
		}

		/// <summary>
		/// A layout with its own CommandBindingCollection, so the routed-command test can nest two
		/// of them and bind the editor's commands to only one.
		/// </summary>
		class BindingsView : Android.Widget.RelativeLayout, ICommandBindingHolder
		{
			public BindingsView (Android.Content.Context context) : base (context) { }
			public CommandBindingCollection CommandBindings { get; } = new CommandBindingCollection ();
		}

		/// <summary>
		/// Yields a definition with exactly one level, built from a single-part keyword. The save
		/// test depends on this, because a definition without a level is not saved.
		/// </summary>
		static NavigationTreeDefinition Tree (string name, string level)
		{
			var tree = new NavigationTreeDefinition { Name = name };
			tree.Levels.Add (new NavigationTreeDefinitionItem { Level = new Keyword (new[] { level }) });
			return tree;
		}

		/// <summary>
		/// Every manager in the context is a fake. The current channel grants
		/// CanDefineNavigationTree, and the navigation manager returns the given settings. Init
		/// runs before Activate(true), and the tests expect the list to be populated once this
		/// returns.
		/// </summary>
		static NavigationTreeDefinitionListEditViewModel Editor (INavigationSettings settings)
		{
			var channel = Fake.Of<IPresenterItemChannel> (new Dictionary<string, object> { ["UserChannelBond"] = new UserChannelRights { CanDefineNavigationTree = true } });
			var context = Fake.Of<IPresenterContext> (new Dictionary<string, object> {
				["FreezeManager"] = Fake.Of<IFreezeManager> (new Dictionary<string, object> ()),
				["NavigationManager"] = Fake.Of<INavigationManager> (new Dictionary<string, object> { ["NavigationSettings"] = settings }),
				["LocationManager"] = Fake.Of<Renmevik.Model.Presenter.ILocationManager> (new Dictionary<string, object> { ["GetCurrentChannel"] = channel }),
			});
			var editor = new NavigationTreeDefinitionListEditViewModel ();
			editor.Init (context);
			editor.Activate (true);
			return editor;
		}

		static INavigationSettings Settings (params NavigationTreeDefinition[] trees)
		{
			var list = new NavigationTreeDefinitionList ();
			list.AddRange (trees);
			// The caller keeps this fake so it can read its Calls log afterwards, for example to
			// find the list passed to UpdateNavigationTreeDefinitionList.
			return Fake.Of<INavigationSettings> (new Dictionary<string, object> { ["NavigationTreeDefinitionList"] = list, ["HasNavigationTreeDefinitionList"] = true });
		}

		[Fact]
		public void RoutedCommandReachesTheNearestBindingsAndItsCanExecuteFollowsTheModel ()
		{
			AppDevice.Platform ();
			var context = new Android.App.Application ();
			PlatformCommonFactorySupplier.Factory = new Renmevik.PlatformCommon.NetAndroid.PlatformCommonFactory (context);
			var root = new BindingsView (context);
			var holder = new BindingsView (context);
			var button = new Android.Views.View (context);
			// The views nest as root, then holder, then button, and only holder receives the
			// editor's bindings, so the command is routed from button below them and from root
			// above them.
			root.AddView (holder);
			holder.AddView (button);
			// The editor starts with nine trees, T1/K1 through T9/K9. After one add there are ten,
			// and the assertions below expect CanExecute to be false at that count.
			var editor = Editor (Settings (Enumerable.Range (1, 9).Select (i => Tree ("T" + i, "K" + i)).ToArray ()));
			editor.AddLocalCommandsTo (holder.CommandBindings);
			RoutedCommand add = PresenterCommands.AddNavigationTreeDefinitionCommand;
			int changes = 0;
			// Counts notifications to show that the add made the command re-query CanExecute.
			add.CanExecuteChanged += (s, e) => changes++;

			Assert.True (add.CanExecute (null, button));
			add.Execute (null, button);
			Assert.Equal (10, editor.NavigationTreeDefinitionVMList.Count);
			Assert.True (changes > 0);
			Assert.False (add.CanExecute (null, button));
			// By this point the count of ten already makes the command unavailable, so this check
			// cannot tell missing bindings apart from a full list.
			Assert.False (add.CanExecute (null, root));
			// Removing the local commands must leave the holder's collection empty.
			editor.RemoveLocalCommandsFrom (holder.CommandBindings);
			Assert.Empty (holder.CommandBindings);
		}

		[Fact]
		public void NavigationTreeDefinitionsAreListedAddedRenamedAndDeleted ()
		{
			var settings = Settings (Tree ("Players", "Player"), Tree ("Teams", "Team"));
			var editor = Editor (settings);
			Assert.Equal (new[] { "Players", "Teams" }, editor.NavigationTreeDefinitionVMList.Select (d => d.DisplayedName));

			editor.AddNavigationTreeDefinition ();
			Assert.Equal ("New navigation tree", editor.SelectedNavigationTreeDefinitionVM.DisplayedName);
			// Index 1 is Teams (0 is Players, 2 is the new tree). Renaming it to Clubs marks it
			// edited before the selection moves back to Players.
			editor.SelectedNavigationTreeDefinitionVM = editor.NavigationTreeDefinitionVMList[1];
			editor.SelectedNavigationTreeDefinitionVM.EditedName = "Clubs";
			editor.SelectedNavigationTreeDefinitionVM = editor.NavigationTreeDefinitionVMList[0];
			// Deletes the selected Players, which leaves Clubs and the new level-less tree in the
			// list.
			editor.RemoveNavigationTreeDefinition ();
			Assert.True (editor.IsDirty);
			editor.SaveNavigationTreeDefinitionList ();

			// The new tree has no level yet, so it is not saved.
			var saved = (NavigationTreeDefinitionList)((Fake)(object)settings).Calls.Single (c => c.Item1 == "UpdateNavigationTreeDefinitionList").Item2[0];
			Assert.Equal (new[] { "Clubs" }, saved.Select (d => d.Name));
		}

		// A local context with a loaded notebook whose segments carry the given keywords.
		static Renmevik.Model.LocalPresenter.PresenterContext Notebook (out IPresenterItemMatch match, params string[][] keywords)
		{
			// Each call creates a fresh randomly named directory under the temp path, so contexts
			// never share a store.
			var context = new Renmevik.Model.LocalPresenter.PresenterContext (System.IO.Directory.CreateDirectory (System.IO.Path.Combine (System.IO.Path.GetTempPath (), System.IO.Path.GetRandomFileName ())).FullName);
			var factory = context.GlobalCacheManager.PresenterItemFactory;
			match = factory.CreateTempMatch (true);
			context.GlobalCacheManager.PresenterDataGlobalCache.AddPresenterItem (match, true);
			var scene = factory.CreateTempScene (true);
			match.AddScene (scene);
			// Segment i spans i*10 to i*10+5 (the third covers 20 to 25) and carries keywords[i]
			// as one multi-part keyword.
			for (int i = 0; i < keywords.Length; i++)
				factory.CreateSegment (scene, i * 10, i * 10 + 5, "Event " + i).AddKeyword (new Keyword (keywords[i]));
			match.UpdateDB (PresenterItemPropertyEnum.MatchAll);
			return context;
		}

		/// <summary>
		/// Two two-part keywords share the first part Player, and one is single-part. The trees are
		/// expected to group them as Player (Smith, Jones) and Venue.
		/// </summary>
		static readonly string[][] g_keywords = { new[] { "Player", "Smith" }, new[] { "Player", "Jones" }, new[] { "Venue" } };

		[Fact]
		public void KeywordFilterTreeIsBuiltFromTheKeywordsAndFiltersOnTheCheckedOne ()
		{
			var context = Notebook (out _, g_keywords);
			var search = context.SearchContext;
			search.NavigationContext.NavigationPath = new NavigationPath ();
			var retriever = Fake.Of<IFilterListDataRetriever> (new Dictionary<string, object> ());
			var tree = new KeywordNormalTreeViewModel ();
			tree.Init (context, Fake.Of<ILibraryDataRetrieverFactory> (new Dictionary<string, object> { ["CreateFilterListDataRetriever"] = retriever }));
			tree.Activate (true);
			// The fake retriever never answers on its own. The test finds the handler the tree
			// subscribed through add_FilterListRetrieved and invokes it directly.
			var retrieved = (FilterListRetrievedHandler)((Fake)(object)retriever).Calls.First (c => c.Item1 == "add_FilterListRetrieved").Item2[0];
			Assert.True (context.KeywordManagerHolder.GetSegmentKeywordManager ());
			// Sends the manager's keywords back as the retrieved list. Multi-part keywords are
			// typed Segment and single-part ones Document, so Venue becomes a document filter.
			retrieved (context.KeywordManagerHolder.SegmentKeywordManager.Items.Select (i => new FilteringKeywordTyped (new FilteringKeyword { Keyword = i.Keyword },
				i.Keyword.Count > 1 ? FilteringKeywordTypeEnum.Segment : FilteringKeywordTypeEnum.Document)).ToList ().GetEnumerator ());

			Assert.Equal (new[] { "Player", "Venue" }, tree.Filters.Select (f => f.Name));
			Assert.Equal (new[] { "Smith", "Jones" }, tree.Filters.First ().Children.Select (f => f.Name));
			// Checking Smith must add one segment filter holding the full Player/Smith keyword and
			// leave the document filter unset.
			tree.FlatFilters.Single (f => f.Name == "Smith").IsChecked = true;
			Assert.Equal (new Keyword (new[] { "Player", "Smith" }), search.FilterContext.GetKeywordFilter (IFilter.FilterSourceFlags.Segment).KeywordFilterItemList.Single ().Keyword);
			Assert.Null (search.FilterContext.GetKeywordFilter (IFilter.FilterSourceFlags.Document));
			// The parent Player reports that one of its children is checked.
			Assert.True (tree.Filters.First ().ShowHasCheckedChildren);
		}

		[Fact]
		public void KeywordEditorTreeIsBuiltFromTheKeywordManagerAndRenamesAKeyword ()
		{
			// The editor builds its tree on the interface thread, the device's main thread.
			AppDevice.Platform ();
			var context = Notebook (out IPresenterItemMatch match, g_keywords);
			var tree = new KeywordDefineTreeViewModel ();
			var built = new ManualResetEventSlim ();
			// A HasFilters notification is the signal that a build finished. Each build is awaited
			// for up to five seconds, because it runs off the test thread.
			tree.PropertyChanged += (s, e) => { if (e.PropertyName == "HasFilters") built.Set (); };
			tree.Init (FilterEditSetEnum.OrganizerSet, context, context.KeywordManagerHolder, KeywordManagerType.Segment);
			tree.Activate (true);
			Assert.True (built.Wait (5000));

			// The first two top-level entries are not keyword groups, so the groups start at index
			// 2.
			Assert.Equal (new[] { "Player", "Venue" }, tree.Filters.Skip (2).Select (f => f.Name));
			Assert.Equal (new[] { "Smith", "Jones" }, tree.Filters.ElementAt (2).Children.Select (f => f.Name));
			var smith = (IKeywordDefineViewModel)tree.FlatFilters.Single (f => f.Name == "Smith");
			smith.IsSelected = true;
			Assert.Same (smith, tree.SelectedFilter);
			// Resetting first makes the next wait see only the rebuild caused by the rename.
			built.Reset ();
			smith.EditedName = "Smyth";
			Assert.True (built.Wait (5000));
			Assert.Equal (new[] { "Smyth", "Jones" }, tree.Filters.ElementAt (2).Children.Select (f => f.Name));
			// The rename also reaches the model: the first segment's only keyword becomes
			// Player/Smyth.
			Assert.Equal (new Keyword (new[] { "Player", "Smyth" }), match.SceneList[0].SegmentList[0].KeywordList.Single ());
		}
	}

	// Against the platform stand-in, signed in to a new account.
	public class UploadableChannelListerTests : IClassFixture<PlatformServerTests.StandIn>
	{
		/// <summary>
		/// Taking the fixture makes xUnit create it once for this class before any test runs.
		/// </summary>
		public UploadableChannelListerTests (PlatformServerTests.StandIn server)
		{
		}

		[Fact]
		public void ChannelListerPagesTheAccountsChannelsWithTheirCollectionsAndSelectsOne ()
		{
			// Eight hex digits of a new GUID give an account name that does not collide across
			// runs.
			string name = "lister" + Guid.NewGuid ().ToString ("N").Substring (0, 8);
			var client = WebServiceClient.Create ();
			var created = new ManualResetEventSlim ();
			client.CreateAccountCompleted += (s, e) => created.Set ();
			// Account creation runs on a pool thread, and its completion event is awaited for up
			// to 60 seconds. The login below is awaited the same way, through the UserInfo
			// notification.
			Task.Run (() => client.CreateAccountAsync (name, name + "@example.org", "secret1", new ClientAppInfo (), null));
			Assert.True (created.Wait (TimeSpan.FromSeconds (60)));
			var session = new SessionManager ();
			var signedIn = new ManualResetEventSlim ();
			session.PropertyChanged += (s, e) => { if (e.PropertyName == "UserInfo") signedIn.Set (); };
			Task.Run (() => session.Login (name, "secret1"));
			Assert.True (signedIn.Wait (TimeSpan.FromSeconds (60)));

			// The context is a fake that supplies the real signed-in session and a real retriever
			// factory.
			var context = ViewModelTests.Fake.Of<ISessionContext> (new Dictionary<string, object> { ["SessionManager"] = session, ["LibraryDataRetrieverFactory"] = new LibraryDataRetrieverFactory () });
			// ChainCollectionRetrieval is set, and the test then expects each channel's collection
			// list to be filled as well.
			var lister = new UploadableChannelListerViewModel (ContentPoolInfoServiceKind.ChannelUserContent) { ChainCollectionRetrieval = true };
			lister.PagingViewModel = new PagingViewModel (lister, int.MaxValue);
			lister.InitSessionContext (context);
			var loaded = new ManualResetEventSlim ();
			// The test waits only for HasContentData turning true, not for any change to it.
			lister.PropertyChanged += (s, e) => { if (e.PropertyName == "HasContentData" && lister.HasContentData) loaded.Set (); };
			lister.Activate (true);
			Assert.True (loaded.Wait (TimeSpan.FromSeconds (60)));

			Assert.Null (lister.Error);
			// A new account is expected to have exactly one channel, its personal channel, holding
			// one collection, and that channel is selected without any call from the test.
			IUploadableChannelViewModel channel = Assert.Single (lister.UploadableChannelList);
			Assert.Equal (session.UserInfo.PersonalChannelId, channel.Id);
			Assert.Single (channel.UploadableCollectionListViewModel.CollectionList);
			Assert.Same (channel, lister.SelectedChannel);
			lister.SelectedChannel = null;
			Assert.Null (lister.SelectedChannel);
			// Setting the id selects the same channel instance again.
			lister.SelectedChannelId = channel.Id;
			Assert.Same (channel, lister.SelectedChannel);
		}
	}
}
