using System;
using System.Text;

namespace Renmevik.Publishing.BackgroundTransferService
{
    public abstract class BackgroundUploadManager : BackgroundTransferManager
    {
        /// <summary>
        /// Makes a file name usable as a storage key and URL segment: letters, digits and - _ . / stay,
        /// anything else becomes '_'.
        /// </summary>
        public static string GetSafeNameForWeb(string fileName)
        {
            StringBuilder safe = new StringBuilder(fileName.Length);
            foreach (char c in fileName)
                safe.Append((c < 128 && char.IsLetterOrDigit(c)) || c == '-' || c == '_' || c == '.' || c == '/' ? c : '_');
            return safe.ToString();
        }
    }
}
