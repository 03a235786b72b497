using System;

namespace Renmevik.Model.Session
{
    /// <summary>
    ///  The media info factory.
    /// </summary>
    public static class MediaInfoFactory
    {
        /// <summary>
        /// Determines whether the scheme is supported or not.
        /// </summary>
        /// <param name="videoMedia">the media url to be playback.</param>
        /// <returns>true is scheme is supported otherwise false.</returns>
        public static bool IsMediaSchemeValid(Uri videoMedia)
        {
            // Scheme comparison is case sensitive against lower-case names; Uri already
            // lower-cases parsed schemes.
            return videoMedia.IsFile ||
                videoMedia.Scheme == MediaSchemes.ContentScheme ||
                videoMedia.Scheme == MediaSchemes.HttpScheme ||
                videoMedia.Scheme == MediaSchemes.HttpsScheme ||
                videoMedia.Scheme == MediaSchemes.BufferScheme;
        }

        /// <summary>
        /// Creates a media info instance based on the supplied media <paramref name="mediaURL"/>.
        /// </summary>
        /// <param name="mediaManager">
        /// Supports global media management
        /// </param>
        /// <param name="mediaURL">
        /// the media to create the instance for.
        /// </param>
        /// <returns>
        /// the <see cref="IMediaInfo"/> instance.
        /// </returns>
        public static IMediaInfo CreateMediaInfo(IMediaManager mediaManager, Uri mediaURL)
        {
            // Only the URL is checked here; mediaManager is checked by the constructors of the
            // local and remote info types.
            Common.Guard.ArgumentNull("mediaURL", mediaURL);

            IMediaInfo mediaInfo = null;

            // Order matters: content and buffer schemes are handled before the loopback test,
            // which would otherwise send them to the remote branch.
            if (mediaURL.Scheme == MediaSchemes.ContentScheme)
            {
                mediaInfo = Common.PlatformCommonFactorySupplier.Factory.CreateAssetMediaInfo(mediaURL);
            }
            else if (mediaURL.Scheme == MediaSchemes.BufferScheme)
            {
                mediaInfo = new BufferMediaInfo(mediaURL);
            }
            else if (!mediaURL.IsLoopback)
            {
                mediaInfo = new RemoteMediaInfo(mediaManager, mediaURL);
            }
            else if (mediaURL.IsFile)
            {
                mediaInfo = new LocalMediaInfo(mediaManager, mediaURL);
            }
            else
            {
                // A web URL on this machine, e.g. http://localhost/...
                mediaInfo = new RemoteMediaInfo(mediaManager, mediaURL);
            }

            return mediaInfo;
        }
    }
}
