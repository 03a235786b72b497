using Xunit;

namespace EasyNote.Tests
{
	// Jobs that run through several screens of the app, as a new user goes.
	[Collection ("App")]
	public class AppJobTests
	{
		// A notebook of the first panel made from the organizer, then the Device commands in the tagger.
		static void NewNotebook (string name, params string[] commands)
		{
			AppDevice.Do ("row organizer_notebooksGrid 0");
			AppDevice.Do ("row panelSelector_panels 0");
			AppDevice.Do ("type newDocument_name " + name);
			AppDevice.Do ("tap newDocument_commit");
			Do (commands);
		}

		static void Do (params string[] commands)
		{
			foreach (string command in commands)
				AppDevice.Do (command);
		}

		[Fact]
		public void TwoNotebooksEachShowTheirOwnScenesAndEvents ()
		{
			AppDevice.Start ();
			NewNotebook ("First", "tap recordButton", "tap Phase", "tap Action 1", "tap recordButton", "tap recordButton", "tap Phase", "tap recordButton", "back", "back");
			NewNotebook ("Second", "tap recordButton", "tap Phase", "tap recordButton", "back", "back");

			AppDevice.Do ("row organizer_notebooksGrid 1");
			string screen = AppDevice.Screen ();
			Assert.Contains ("textViewDocLabel TextView \"Second\"", screen);
			Assert.Contains ("TextViewDocEventCount TextView \"1 event\"", screen);
			AppDevice.Do ("back");
			AppDevice.Do ("row organizer_notebooksGrid 2");
			screen = AppDevice.Screen ();
			Assert.Contains ("textViewDocLabel TextView \"First\"", screen);
			Assert.Contains ("TextViewDocEventCount TextView \"3 events\"", screen);
			Assert.Contains ("textViewDocSceneCount TextView \"2 periods\"", screen);
		}

		[Fact]
		public void PauseCounterSetOnTheSettingsScreenLeavesThePauseOutOfTheScene ()
		{
			AppDevice.Start ();
			AppDevice.Do ("row organizer_leftMenu 3");
			AppDevice.Do ("tap PauseCounterPreference");
			AppDevice.Do ("back");
			NewNotebook ("Game", "tap recordButton", "tap recordButton", "back");
			System.Threading.Thread.Sleep (1500);
			Do ("tap documentView_resumeScene", "tap recordButton", "tap recordButton", "back");

			// Without the pause counter the scene would run on through the pause (00:00:01).
			Assert.Contains ("TextViewDocTotalDuration TextView \"00:00:00\"", AppDevice.Screen ());
		}
	}
}
