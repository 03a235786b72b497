/*
 * Gives XML-serializable objects two string forms built on their own ReadXml and WriteXml: plain
 * XML text, and the same XML gzip-compressed and Base64-encoded. Each writer method has a matching
 * reader. A string must be read back by the method matching how it was written, since the
 * compressed form is not XML text.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace Renmevik.MediaServerUploadService.Core
{
  public abstract class WebServiceBaseObject
  {
    public abstract void ReadXml(XmlReader reader);
    public abstract void WriteXml(XmlWriter writer);

    public string GetSerializedStringForm()
		{
      using (StringWriter stringWriter = new StringWriter())
			{
        using (XmlWriter writer = XmlWriter.Create(stringWriter))
				{
          WriteXml(writer);
          writer.Flush();
				}
        return stringWriter.ToString();
			}
		}

		public void CreateFromSerializedStringForm(string serializedForm)
		{
			using (StringReader stringReader = new StringReader(serializedForm))
			{
				using (XmlReader reader = XmlReader.Create(stringReader))
				{
					ReadXml(reader);
				}
			}
		}

    public string GetCompressedSerializedStringForm()
    {
      using (MemoryStream memoryStream = new MemoryStream())
      {
        XmlWriterSettings settings = new XmlWriterSettings();
        // No declaration is written, so the compressed payload holds only the object's own XML.
        settings.OmitXmlDeclaration = true;
        using (XmlWriter writer = XmlWriter.Create(memoryStream, settings))
        {
          WriteXml(writer);
          writer.Flush();
          MemoryStream outputBuffer = new MemoryStream();
          // The true argument leaves outputBuffer open after the gzip stream is disposed.
          // Disposing it writes the final gzip block, which is why the Base64 text is taken only
          // after this block ends.
          using (System.IO.Compression.GZipStream compressionStream = new System.IO.Compression.GZipStream(outputBuffer, System.IO.Compression.CompressionMode.Compress, true))
          {
            compressionStream.Write(memoryStream.GetBuffer(), 0, (int)memoryStream.Length);
          }
          // GetBuffer can return more bytes than were written, so Length bounds the encoded range.
          return Convert.ToBase64String(outputBuffer.GetBuffer(), 0, (int)outputBuffer.Length);
        }
      }
    }

    public void CreateFromCompressedSerializedStringForm(string compressedText)
    {
      using (MemoryStream memoryStream = new MemoryStream(Convert.FromBase64String(compressedText)))
      {
        MemoryStream outputBuffer = new MemoryStream();
          using (System.IO.Compression.GZipStream compressionStream = new System.IO.Compression.GZipStream(memoryStream, System.IO.Compression.CompressionMode.Decompress, true))
          {
            compressionStream.CopyTo(outputBuffer);
          }
          outputBuffer.Position = 0;
          using (XmlReader reader = XmlReader.Create(outputBuffer))
          {
            ReadXml(reader);
          }
      }
    }

  }
}
