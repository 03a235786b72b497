using Renmevik.Library.Base;
using Renmevik.Model.Drawing;

namespace Renmevik.Model.Presenter
{
	/// <summary>
	/// Class used as values for view index.
	/// </summary>
	public interface SectionView
	{
		int TrackId { get; set; }
		int ViewIndex { get; set; }
		MediaProperties MediaProperties { get; set; }
		string MediaPath { get; set; }
		string ThumbnailPath { get; set; }
		string PreviewPath { get; set; }
		string PDPreviewPath { get; set; }
		long SyncOffset { get; set; }
		long CueIn { get; set; }
		long CueOut { get; set; }
		bool IsMedialess { get; set;  }
		IDocument DrawingDocument { get; set; }
	}
}
