/*
 * Writes the bundled thumbnail image for a model template into a destination folder as a JPEG
 * file. CopyThumbnail picks the drawable for the template and decodes it without density scaling.
 * It compresses the image at quality 100 into destDirectory, named Thumbnail plus the standard
 * image extension, and returns that path. It returns null when decoding or writing fails, and an
 * empty string when an earlier step throws.
 */
using Android.Content.Res;
using Android.Graphics;
using Renmevik.Application.EasyNote.Base;
using System;
using System.IO;

namespace Renmevik.Application.EasyNote.Utilities
{
    public class DefaultTemplateThumbnailCopy: IDefaultTemplateThumbnailCopy
    {
        Resources m_resources;
        public DefaultTemplateThumbnailCopy(Resources resources)
        {
            m_resources = resources;
        }

        public string CopyThumbnail(ModelTemplates modelTemplate, string destDirectory)
        {
            try
            {
                String thumbnailFileName = "Thumbnail" + Renmevik.Common.Common.ImageFileStandardExtension;
                int imageResource = 0;

                // Templates other than these three leave imageResource at 0.
                switch (modelTemplate)
                {
                    case ModelTemplates.InterviewMRMS:
                        imageResource = Resource.Drawable.thumb_mrms2;
                        break;

                    case ModelTemplates.ClinicalInterview:
                        imageResource = Resource.Drawable.thumb_elberative;
                        break;

                    case ModelTemplates.HealthCoaching:
                        imageResource = Resource.Drawable.thumb_diar1;
                        break;
                }

                String destPath = System.IO.Path.Combine(destDirectory, thumbnailFileName);

                // Copy Thumbnail
                try
                {
                    var opt = new BitmapFactory.Options {
                        //We compress the saved jpg, we don't want an additional scaling
                        InScaled = false,
                    };
                    //Guaranteed not to scale the jpg
                    using (var bmp = BitmapFactory.DecodeResource(m_resources, imageResource, opt))
                    using (var destStr = File.Create(destPath))
                    {
                        bmp.Compress(Bitmap.CompressFormat.Jpeg, 100, destStr);
                    }
                }
                catch (Exception)
                {
                    return null;
                }
                return destPath;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }
    }
}
