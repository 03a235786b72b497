/*
 * Runs the Android platform services. It covers settings persisted across new persister instances,
 * the main-thread dispatcher's order for immediate and delayed work, one-time timer cancellation,
 * density-based pixel rounding, and reading a media file's name and size from a content URI. Work
 * that needs the main looper is posted through the g_main handler and awaited with a timeout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Android.OS;
using Renmevik.Common;
using Renmevik.Model.Session;
using Renmevik.PlatformCommon.NetAndroid;
using Xunit;

namespace EasyNote.Tests
{
	public class PlatformAndroidTests
	{
		static readonly Handler g_main = AppDevice.Main;

		[Fact]
		public void SettingsAreReadBackAfterARestart ()
		{
			// A fresh key on each run keeps values left by earlier runs from passing the test.
			// SetString and SetInt take the value first and the key second.
			string key = "k" + Guid.NewGuid ().ToString ("N");
			var before = new SettingsPersister (new Android.App.Application ());
			before.SetString ("note", key);
			before.SetInt (42, key + "i");
			// Synchronize flushes the values before a second persister, built on a new
			// Application, reads them back.
			before.Synchronize ();
			var after = new SettingsPersister (new Android.App.Application ());
			Assert.Equal ("note", after.GetString (key));
			Assert.Equal (42, after.GetInt (key + "i"));
			Assert.True (after.HasKey (key));
		}

		[Fact]
		public void DispatcherRunsPostedWorkInOrderAndTimedWorkAfterItsDelay ()
		{
			var log = new List<string> ();
			var done = new ManualResetEventSlim ();
			var clock = Stopwatch.StartNew ();
			long timedAt = 0;
			// The dispatcher is created on the main thread inside the posted action. The timed
			// action is queued first with a 200 ms delay, yet must run after both immediate
			// actions; it sets done as its last step.
			g_main.Post (() => {
				var dispatcher = new Renmevik.PlatformCommon.NetAndroid.ExtendedDispatcher ();
				dispatcher.TimedInvoke (200, () => { timedAt = clock.ElapsedMilliseconds; log.Add ("timed"); done.Set (); });
				dispatcher.BeginInvoke (() => log.Add ("first"));
				dispatcher.BeginInvoke (new Action<string> (log.Add), "second");
			});
			Assert.True (done.Wait (5000));
			Assert.Equal (new[] { "first", "second", "timed" }, log);
			// The runtime's timers keep coarse time and may fire a few milliseconds early.
			Assert.True (timedAt >= 190);
		}

		[Fact]
		public void CancelledOneTimeTimerNeverRuns ()
		{
			bool ran = false;
			// Sleeping 300 ms, three times the 100 ms delay, gives a cancelled timer the time it
			// would have needed to fire.
			new OneTimeActionTimer (100, () => ran = true).Cancel ();
			Thread.Sleep (300);
			Assert.False (ran);
		}

		[Fact]
		public void PixelConversionRoundsToTheNearestPixel ()
		{
			// 3 dp at density 1.5 is 4.5 pixels, expected as 5. 5 pixels is 3.33 dp, expected as
			// 3.
			Assert.Equal (5, PixelConversion.DPToPixel (3, 1.5f));
			Assert.Equal (3, PixelConversion.PixelToDP (5, 1.5f));
		}

		[Fact]
		public void ContentMediaInfoReadsNameAndSizeOfAContentUrl ()
		{
			var app = new Android.App.Application ();
			string file = Path.Combine (Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Movies", Guid.NewGuid ().ToString ("N") + ".mp4");
			Directory.CreateDirectory (Path.GetDirectoryName (file));
			File.WriteAllBytes (file, new byte[1234]);
			long id;
			// Asks the media store for the _id of the row whose _data path is the new file. The
			// first row's id builds the content URI that the info object reads.
			using (var cursor = app.ContentResolver.Query (Android.Provider.MediaStore.Video.Media.ExternalContentUri, new[] { "_id" }, "_data=?", new[] { file }, null)) {
				cursor.MoveToFirst ();
				id = cursor.GetLong (0);
			}
			var info = new ContentMediaInfo (new Uri ("content://media/external/video/media/" + id));
			info.Init (app);
			Assert.True (info.FileExists);
			Assert.Equal (Path.GetFileName (file), info.Filename);
			Assert.Equal (1234, info.SizeInBytes);
		}
	}
}
