/*
 * Unit tests of session model types that need no server. They cover DCPReference value equality
 * and parent relations, sorting and prefix edits in keyword lists, and the document serialization
 * round trip and deep copy. They also cover media path resolution and the choice of media info by
 * URI scheme. MediaManager is built over a DispatchProxy that implements ILibrarySession with just
 * two path getters.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Renmevik.Library;
using Renmevik.Library.Base;
using Renmevik.Model.LocalSession;
using Renmevik.Model.Session;
using Xunit;

namespace EasyNote.Tests
{
	public class SessionModelTests
	{
		/// <summary>
		/// DispatchProxy routes every interface call to Invoke; property getters arrive as get_
		/// methods, and any other member throws NotSupportedException so a test that reaches it
		/// fails.
		/// </summary>
		public class LibrarySessionProxy : DispatchProxy
		{
			public string Root;

			protected override object Invoke (MethodInfo method, object[] args)
			{
				if (method.Name == "get_MediaBasePath")
					return Root;
				if (method.Name == "get_DocumentBasePath")
					return Path.Combine (Root, "Documents");
				throw new NotSupportedException (method.Name);
			}
		}

		static MediaManager CreateMediaManager (string root)
		{
			// Create returns an object that both implements ILibrarySession and derives from
			// LibrarySessionProxy; the cast through object reaches Root.
			ILibrarySession session = DispatchProxy.Create<ILibrarySession, LibrarySessionProxy> ();
			((LibrarySessionProxy)(object)session).Root = root;
			return new MediaManager (session);
		}

		static Keyword K (params string[] components)
		{
			return new Keyword (components);
		}

		[Fact]
		public void DCPReferencesAreEqualByValueAndHashAlike ()
		{
			var a = new DCPReference (1, 2, 3, 4, 5);
			var b = new DCPReference (a);
			// The lookup with a new instance below only works if Equals and GetHashCode both
			// depend on the values alone.
			var cache = new Dictionary<DCPReference, string> { [a] = "segment" };

			Assert.True (a == b);
			Assert.Equal (a.GetHashCode (), b.GetHashCode ());
			Assert.Equal ("segment", cache[new DCPReference (1, 2, 3, 4, 5)]);
			// Changing b leaves a alone, so b is an independent copy and the pair now compare
			// unequal.
			b.Position = 0;
			Assert.True (a != b);
			// MatchOf of (1, 2, 3, 4, 5) equals (1, 2, 3); a scene is a parent of its segment, but
			// not the other way round.
			Assert.True (a.MatchOf () == new DCPReference (1, 2, 3));
			Assert.True (a.SceneOf ().IsEqualOrParentOf (a));
			Assert.False (a.IsEqualOrParentOf (a.SceneOf ()));
		}

		[Fact]
		public void KeywordsAreBuiltComparedAndEditedByPrefix ()
		{
			IKeywordListList list = Factory.Document.CreateKeywordList ();
			IKeywordList keyword = Factory.Document.CreateKeyword ();
			keyword.Add ("Player");
			keyword.Add ("Smith");
			list.Add (keyword);
			list.Add (K ("Action", "Shot"));
			// After sorting, ("Action", "Shot") comes before ("Player", "Smith").
			list.Sort ();

			var keywords = (KeywordList)list;
			Assert.Equal (K ("Action", "Shot"), keywords[0]);
			Assert.Equal ("Player", keywords[1].First);
			Assert.Equal ("Smith", keywords[1].Second);

			// Only the leading components are replaced: Player/Smith becomes Team A/Player/Smith,
			// keeping what followed the prefix.
			keywords.EditingModifyPrefix (K ("Player"), K ("Team A", "Player"));
			Assert.Equal (K ("Team A", "Player", "Smith"), keywords[1]);
			// Deleting the prefix Action removes Action/Shot, leaving one keyword.
			keywords.EditingDeletePrefix (K ("Action"));
			Assert.Single (keywords);
		}

		[Fact]
		public void DocumentAndKeywordsSurviveWritingAndReading ()
		{
			var document = new Document { Kind = Document.KindEnum.Playlist };
			// A value with <, > and & checks that escaping survives writing and reading.
			document.KeywordList.Add (K ("Period", "1st <half> & more"));
			document.KeywordList.Add (K ("Rating", "5"));

			var read = new Document ();
			read.CreateFromWebServiceSerializedForm (document.GenerateWebServiceSerializedForm ());
			Document copy = document.GetBaseDeepCopy ();
			// Editing the copy must leave the original's value untouched, as the last assertion
			// checks.
			copy.KeywordList[0][1] = "changed";

			Assert.Equal (document.Uuid, read.Uuid);
			Assert.Equal (Document.KindEnum.Playlist, read.Kind);
			Assert.Equal (document.KeywordList, read.KeywordList);
			Assert.Equal ("1st <half> & more", document.KeywordList[0][1]);
		}

		[Fact]
		public void LocalMediaPathsResolveAgainstTheLibrary ()
		{
			string root = Path.Combine (Path.GetTempPath (), "lib");
			MediaManager manager = CreateMediaManager (root);

			Assert.Equal (Path.Combine (root, "content1.jpg"), manager.GetFullPath ("content1.jpg"));
			Assert.Equal ("http://host/a.mp4", manager.GetFullPath ("http://host/a.mp4"));
			Assert.Equal ("/elsewhere/a.mp4", manager.GetFullPath ("/elsewhere/a.mp4"));
			Assert.Equal (Path.Combine ("a", "b.mp4"), manager.GetRelativePath (Path.Combine (root, "a", "b.mp4")));
			// root + "2" shares the root's text but is a sibling folder, so the path comes back
			// unchanged and not made relative.
			Assert.Equal (root + "2/x.mp4", manager.GetRelativePath (root + "2/x.mp4"));
			// Only the last segment is made safe: its '#' becomes '_', while the folder named
			// a#b.mp4 is kept.
			Assert.Equal ("/lib/a#b.mp4/a_b.mp4", manager.GetPathWithSafeFileName ("/lib/a#b.mp4/a#b.mp4"));
		}

		[Fact]
		public void MediaInfoFollowsTheScheme ()
		{
			string root = Path.Combine (Path.GetTempPath (), "lib" + Guid.NewGuid ().ToString ("N"));
			Directory.CreateDirectory (root);
			string file = Path.Combine (root, "clip.mp4");
			File.WriteAllBytes (file, new byte[42]);
			MediaManager manager = CreateMediaManager (root);

			IMediaInfo local = manager.CreateMediaInfo (new Uri (file));
			local.Init ();
			Assert.IsType<LocalMediaInfo> (local);
			Assert.Equal ("clip.mp4", local.MediaPath);
			Assert.Equal (42, manager.GetFileSizeInBytes (new Uri (file)));
			Assert.IsType<BufferMediaInfo> (manager.CreateMediaInfo (new Uri ("buffer://capture/1")));
			Assert.IsType<RemoteMediaInfo> (manager.CreateMediaInfo (new Uri ("http://localhost/clip.mp4")));
			Directory.Delete (root, true);
		}
	}
}
