/*
 * Describes a media file: whether its info was retrieved, whether it exists, size, path and name.
 * It also holds a settable track index and sync offset, and Init takes an optional context.
 */
namespace Renmevik.Model.Session
{
    public interface IMediaInfo
    {
        bool IsInfoRetrieved { get; }
        bool FileExists { get; }
        bool IsPathRooted { get; }
        long SizeInBytes { get; }
        string MediaPath{ get; }
        string Filename { get; }

        int TrackIndex { get; set; }

        long SynchOffset { get; set; }

		void Init (object context = null);
    }
}
