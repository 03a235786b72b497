// Stands in for Android.Media.SoundPool and Android.Media.Stream: sounds are loaded from raw
// resources; with no speaker, a played sound is kept on the list of played sounds.
using System.Collections.Generic;
using Android.Content;

namespace Android.Media
{
	public enum Stream
	{
		Music = 3,
	}

	public class SoundPool : Java.Lang.Object
	{
		readonly List<string> m_loaded = new List<string> ();

		public SoundPool (int maxStreams, Stream streamType, int srcQuality)
		{
		}

		internal static List<string> Played { get; } = new List<string> ();

		/// <summary>Returns the sound id (from 1) of the raw resource.</summary>
		public int Load (Context context, int resId, int priority)
		{
			m_loaded.Add (context.Resources.GetResourceEntryName (resId));
			return m_loaded.Count;
		}

		/// <summary>Returns the stream id (from 1), or 0 when the sound was not loaded.</summary>
		public int Play (int soundID, float leftVolume, float rightVolume, int priority, int loop, float rate)
		{
			if (soundID < 1 || soundID > m_loaded.Count)
				return 0;
			lock (Played) {
				Played.Add (m_loaded[soundID - 1]);
				return Played.Count;
			}
		}
	}
}
