/*
 * Bit flags naming the kinds of items that can refer to media, so one value can hold several kinds
 * at once.
 */
using System;

namespace Renmevik.Library.Publishing
{
    [Flags]
    public enum MediaReferer
    {
        None = 0,
        AudioComment = 0x1,
        DocumentThumbnail = 0x2,
        DrawingImage = 0x4,
        FileAttachment = 0x8,
        MarkerThumbnail = 0x10,
        MediaThumbnail = 0x20,
        Video = 0x40,
        SceneThumbnail = 0x80,
        SegmentThumbnail = 0x100,
        DataSource = 0x200,
        ImageResource = 0x400,
        /// <summary>
        /// Holds every kind bit from 0x1 to 0x400 except Video's 0x40, which gives 0x7BF; All adds
        /// 0x40 back for 0x7FF.
        /// </summary>
        AllButVideo = AudioComment | DocumentThumbnail | DrawingImage | FileAttachment | MarkerThumbnail | MediaThumbnail | SceneThumbnail | SegmentThumbnail |DataSource | ImageResource, 
        All = AllButVideo | Video,
    }
}
