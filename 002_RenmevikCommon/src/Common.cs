namespace Renmevik.Common
{
	/// <summary>
	/// Conventions shared by the applications' files.
	/// </summary>
	public static class Common
	{
		/// <summary>The extension of the images the applications write (JPEG).</summary>
		public static string ImageFileStandardExtension = ".jpg";
	}
}
