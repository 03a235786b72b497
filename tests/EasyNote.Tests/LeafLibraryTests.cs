/*
 * Exercises library helpers in isolation: the token string writer and reader, UTF-8 decoding,
 * argument guards, time formatting, exception ids, and the time-keyed sample buffer with its
 * interpolation modes and XML round trips. It also covers timers that run on the platform factory.
 * Tests that need timers install ManualFactory into the static
 * PlatformCommonFactorySupplier.Factory. The assembly runs tests one at a time, so two tests
 * setting that static cannot see each other's timers. ManualTimer never ticks on its own; a test
 * calls Fire to act as one interval passing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Threading;
using System.Xml;
using Renmevik.Common;
using Renmevik.Component.ReporterLib;
using Renmevik.Math;
using Renmevik.Model.Data;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace EasyNote.Tests
{
	public class LeafLibraryTests
	{
		/// <summary>
		/// Fire raises Tick whether or not Start was called, so tests read IsEnabled to see what
		/// the code under test asked for.
		/// </summary>
		class ManualTimer : IRecurrentEventTimer
		{
			public object Tag { get; set; }
			public TimeSpan Interval { get; set; }
			public bool IsEnabled { get; private set; }
			public void Start () { IsEnabled = true; }
			public void Stop () { IsEnabled = false; }
			public event EventHandler Tick;
			public void Fire () { Tick?.Invoke (this, EventArgs.Empty); }
		}

		class ManualFactory : IPlatformCommonFactory
		{
			/// <summary>
			/// Keeps every created timer in creation order so a test can reach the timer a
			/// component made and fire it. Every other create method returns null, so only
			/// timer-based code can run on this factory.
			/// </summary>
			public List<ManualTimer> Timers = new List<ManualTimer> ();
			public IRecurrentEventTimer CreateRecurrentTimer () { var t = new ManualTimer (); Timers.Add (t); return t; }
			public IExtendedDispatcher CreateExtendedDispatcher () { return null; }
			public INetworkInformation CreateNetworkInformation () { return null; }
			public IApplicationLifeCycle CreateApplicationLifeCycle () { return null; }
			public IOneTimeActionTimer CreateOneTimeActionTimer (long msec, Action action) { return null; }
			public IVisualTreeTraveller CreateVisualTreeTraveler () { return null; }
			public Renmevik.Model.Session.IMediaInfo CreateAssetMediaInfo (Uri uri) { return null; }
			public ISettingsPersister CreateSettingsPersister () { return null; }
			public IDeviceInfo CreateDeviceInfo () { return null; }
		}

		/// <summary>
		/// The empty string must still take a token slot. Otherwise the reader would take 5 as the
		/// first string and every later read would be misaligned. "a b" checks that a string
		/// containing a space comes back whole.
		/// </summary>
		[Fact]
		public void StreamWriterKeepsEmptyStringsAsTokens ()
		{
			var sw = new Renmevik.Common.StringWriter ();
			sw.WriteString ("");
			sw.WriteInt (5);
			sw.WriteString ("a b");
			sw.WriteDouble (0.5);
			var sr = new Renmevik.Common.StringReader (sw.String);
			Assert.Equal ("", sr.ReadString ());
			Assert.Equal (5, sr.ReadInt ());
			Assert.Equal ("a b", sr.ReadString ());
			Assert.Equal (0.5, sr.ReadDouble ());
		}

		[Fact]
		public void Utf8DecodingKeepsCodePointsAboveBmp ()
		{
			// The euro sign takes three UTF-8 bytes and the emoji four; the emoji lies above the
			// Basic Multilingual Plane, so it must decode to a surrogate pair.
			const string text = "x\u20AC\U0001F600";
			Assert.Equal (text, StringConversion.UTF8ToString (Encoding.UTF8.GetBytes (text)));
		}

		[Fact]
		public void GuardNamesTheCallersArgument ()
		{
			// ParamName must be the caller's first argument, not the guard's own parameter name. A
			// value holding one of the listed characters gives ArgumentException instead.
			var e = Assert.Throws<ArgumentNullException> (() => Guard.ArgumentNullOrContains ("name", null, new[] { '/' }));
			Assert.Equal ("name", e.ParamName);
			Assert.Throws<ArgumentException> (() => Guard.ArgumentNullOrContains ("name", "a/b", new[] { '/' }));
		}

		[Fact]
		public void TimeFormattingCountsWholeDuration ()
		{
			// One hour, two minutes and five seconds is written as 62 minutes, so hours fold into
			// the minute count. Reference time counts ten million units per second: 655,000,000 /
			// 10,000,000 = 65.5 seconds, which must format the same as FormatTime(65.5).
			Assert.Equal ("62 min 5 sec", DataFormatter.FormatDurationNatural (new TimeSpan (1, 2, 5)));
			Assert.Equal (DataFormatter.FormatTime (65.5, 1, false), DataFormatter.FormatReferenceTime (655_000_000, 1, false));
		}

		[Fact]
		public void ExceptionForSuccessCodeCarriesUniqueId ()
		{
			var e = ExceptionFactory.CreateException (1);
			// The unique id read from the exception is expected to contain the name of the calling
			// method.
			Assert.Contains (nameof (ExceptionForSuccessCodeCarriesUniqueId), ExceptionFactory.ReadUniqueId (e));
		}

		/// <summary>
		/// Two samples: time 10 holds 1.0 and time 20 holds 2.0.
		/// </summary>
		static DataStreamBuffer<double> Samples ()
		{
			var b = new DataStreamBuffer<double> ();
			b.AddValue (10, 1.0);
			b.AddValue (20, 2.0);
			return b;
		}

		[Fact]
		public void BufferPiecewiseModesPickTheRightSample ()
		{
			var b = Samples ();
			bool has;
			// At 15, PREVIOUS takes the sample at 10 and NEXT takes the one at 20. At 5, before
			// any sample, NEXT still finds the sample at 10 and sets has, while PREVIOUS finds
			// none and clears it.
			Assert.Equal (1.0, b.GetValue (15, InterpolationMode.PIECEWISE_PREVIOUS, out has));
			Assert.Equal (2.0, b.GetValue (15, InterpolationMode.PIECEWISE_NEXT, out has));
			Assert.Equal (1.0, b.GetValue (5, InterpolationMode.PIECEWISE_NEXT, out has));
			Assert.True (has);
			b.GetValue (5, InterpolationMode.PIECEWISE_PREVIOUS, out has);
			Assert.False (has);
		}

		[Fact]
		public void BufferInterpolatesLinearlyAndByRunningTime ()
		{
			var b = Samples ();
			bool has;
			// Linear at 13 gives 1.0 + (13 - 10) / (20 - 10) × (2.0 - 1.0) = 1.3, compared to nine
			// decimals to allow for rounding. Past the last sample, RUNNINGTIME adds the elapsed
			// time (2.0 + 5 = 7.0) and COUNTDOWN subtracts it (2.0 - 5 = -3.0).
			Assert.Equal (1.3, b.GetValue (13, InterpolationMode.PIECEWISE_LINEAR, out has), 9);
			Assert.Equal (7.0, b.GetValue (25, InterpolationMode.RUNNINGTIME, out has));
			Assert.Equal (-3.0, b.GetValue (25, InterpolationMode.COUNTDOWN, out has));
		}

		[Fact]
		public void BufferRawSamplesTakeExtraSamplesAroundTheRange ()
		{
			var b = Samples ();
			b.AddValue (30, 3.0);
			var raw = new ValueBuffer<double> ();
			// With samples at 10, 20 and 30, the range 19 to 21 holds only 20. One extra sample
			// before adds 10, and no extra after leaves 30 out. From 21 to 29 with no extras
			// nothing qualifies, so the call returns false.
			Assert.True (b.GetRawSamples (19, 21, 1, 0, raw));
			Assert.Equal (new long[] { 10, 20 }, raw.Values.Keys);
			Assert.False (b.GetRawSamples (21, 29, 0, 0, new ValueBuffer<double> ()));
		}

		[Fact]
		public void BufferOfVectorsReadsBackFromXml ()
		{
			var b = new DataStreamBuffer<Vector> ();
			var v = new Vector (3);
			v[0] = 1; v[1] = -2.5; v[2] = 1e-3;
			b.AddValue (7, v);
			var text = new StringBuilder ();
			using (var w = XmlWriter.Create (text)) b.Write (w);
			var read = new DataStreamBuffer<Vector> ();
			// MoveToContent skips the XML declaration, so the reader stands on the element the
			// buffer wrote.
			using (var r = XmlReader.Create (new System.IO.StringReader (text.ToString ()))) { r.MoveToContent (); read.Read (r); }
			Assert.Equal (7, read[0].Key);
			Assert.Equal (-2.5, read[0].Value[1]);
			Assert.Equal (3, read[0].Value.GetSize ());
		}

		[Fact]
		public void DataObjectsAndValuesReadBackFromXml ()
		{
			var text = new StringBuilder ();
			using (var w = XmlWriter.Create (text))
			{
				w.WriteStartElement ("root");
				var s = new XMLSerializer (w);
				// The values are read back in the order they were written. The angle brackets in
				// the string check that text is escaped in XML and restored on reading.
				s.Write (new StringConstData ("a <b>"));
				s.Write (new Rect2 (1, 2, 3, 4), "r");
				s.Write (new Vector2 (0.5, -1), "v");
				w.WriteEndElement ();
			}
			using (var r = XmlReader.Create (new System.IO.StringReader (text.ToString ())))
			{
				// ReadStartElement consumes the root tag, so the deserializer begins at the first
				// written value.
				r.ReadStartElement ("root");
				var d = new XMLDeserializer (r);
				Assert.Equal ("a <b>", d.ReadIDataString ().GetValue (DataTime.Zero));
				var sw = new Renmevik.Common.StringWriter ();
				d.ReadRect2 ().Write (sw);
				// Rect2 writes its four numbers as space-separated tokens.
				Assert.Equal ("1 2 3 4", sw.String);
				var v = d.ReadVector2 ();
				Assert.Equal (new[] { 0.5, -1 }, new[] { v[0], v[1] });
			}
		}

		[Fact]
		public void DispatcherTimerTicksOncePerIntervalWhenStartedTwice ()
		{
			var factory = new ManualFactory ();
			PlatformCommonFactorySupplier.Factory = factory;
			// The timer is started twice and the factory's first timer is fired once. Exactly one
			// tick is expected: a second Start must not double it, and a tick of the underlying
			// timer after Stop must not reach the handler.
			var timer = new DispatcherTimer ();
			int ticks = 0;
			timer.Tick += (s, e) => ticks++;
			timer.Start ();
			timer.Start ();
			factory.Timers[0].Fire ();
			timer.Stop ();
			factory.Timers[0].Fire ();
			Assert.Equal (1, ticks);
		}

		[Fact]
		public void ActivityTrackerRestartsAfterCutoffWasLifted ()
		{
			var factory = new ManualFactory ();
			PlatformCommonFactorySupplier.Factory = factory;
			var tracker = new ActivityTracker ();
			// The cutoff is set, lifted to TimeSpan.MaxValue, then set again. Lifting it must stop
			// the first timer, and setting it again must leave the most recently created timer
			// running, whether that is a new timer or the first one restarted.
			tracker.Cutoff = TimeSpan.FromSeconds (1);
			tracker.Cutoff = TimeSpan.MaxValue;
			Assert.Equal (TimeSpan.MaxValue, tracker.Cutoff);
			Assert.False (factory.Timers[0].IsEnabled);
			tracker.Cutoff = TimeSpan.FromSeconds (1);
			Assert.True (factory.Timers[factory.Timers.Count - 1].IsEnabled);
		}
	}
}
