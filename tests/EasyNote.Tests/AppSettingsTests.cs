/*
 * Checks the settings screen on AppDevice. Choices tapped on it (pause counter, minute-seconds
 * time format, comma separator) must be found in ApplicationSettings after a restart that keeps
 * the app's data. Tapping the blog preference must send a view intent for the blog address.
 */
using System.Linq;
using Android.Content;
using Renmevik.Application.EasyNote;
using Renmevik.Application.EasyNote.Base;
using Xunit;

namespace EasyNote.Tests
{
	[Collection ("App")]
	public class AppSettingsTests
	{
		[Fact]
		public void SettingsChosenOnTheScreenAreKeptAfterARestart ()
		{
			AppDevice.Start ("SettingsActivity");
			Assert.Contains ("TextView \"1.0\"", AppDevice.Screen ());
			AppDevice.Do ("tap PauseCounterPreference");
			AppDevice.Do ("tap TimeFormatPreference");
			AppDevice.Do ("tap MinuteSeconds");
			AppDevice.Do ("tap SeparatorFormatPreference");
			AppDevice.Do ("tap Comma");
			Assert.Contains ("TextView \"Comma\"", AppDevice.Screen ());

			// Restarted with its data kept, so the values come from what the first run saved.
			AppDevice.Start (keepData: true);
			var settings = AppDevice.On (() => EasyNoteApp.Current.ApplicationController.ApplicationSettings);
			Assert.True (settings.PauseCounter);
			Assert.Equal (CSVTimeFormatEnum.MinuteSeconds, settings.CSVTimeFormat);
			Assert.Equal (CSVSeparatorFormatEnum.Comma, settings.CSVSeparatorFormat);
		}

		[Fact]
		public void HelpLinkOpensTheBrowser ()
		{
			AppDevice.Start ("SettingsActivity");
			AppDevice.Do ("tap BlogPreference");
			var sent = AppDevice.On (() => AppDevice.SentIntents.Last ());
			Assert.Equal (Intent.ActionView, sent.Action);
			Assert.Equal ("http://www.vendor.example/Note/Blog", sent.Data.ToString ());
		}
	}
}
