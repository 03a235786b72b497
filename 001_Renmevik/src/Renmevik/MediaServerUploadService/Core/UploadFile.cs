/*
 * Defines the shared acknowledgement base and the per-file XML messages of an upload. These are:
 * starting a file with its name and size; the ack with descriptor id, validated name and maximum
 * packet size; the per-packet ack; and the end-or-abort request with size and optional hash, plus
 * its ack. WebServiceBaseAckObject holds the error code and message that every acknowledgement
 * carries. Subclasses call its ParseXml for children they do not recognise and call
 * WriteXmlEmbedded just before closing their root. Each ReadXml consumes one root element, reads
 * children in any order, skips unknown ones and reports any failure as BadXMLFormatException.
 */
using System.Xml;
using System;
using Renmevik.MediaServerUploadService.Core;
using System.Xml.Serialization;
using System.IO;

namespace Renmevik.MediaServerUploadService.Core
{
    #region BadXMLFormatException

   /// <summary>
    /// Used when the xml is neither the expected XML format nor the fault XML
   /// </summary>
    public class BadXMLFormatException : System.Exception
    {
        /// <summary>
        /// Carries no message or inner exception, so callers learn only that the XML could not be
        /// parsed, not why.
        /// </summary>
        public BadXMLFormatException()
        {
        }
    }
    #endregion

 
    #region WebServiceBaseAckObject

    /// <summary>
    /// Adds the error code and message that acknowledgements carry. A new ack starts at
    /// ERR_NOTHING, which the client adapter treats as success. Both setters are private, so only
    /// the constructors and ParseXml change them.
    /// </summary>
    public abstract class WebServiceBaseAckObject : WebServiceBaseObject
    {
        private const string ERROR_CODE_ELEMENT_NAME = "ec";
        private const string ERROR_MSG_ELEMENT_NAME = "em";

        public MediaServerUploadServiceCoreErrors.ErrorCodes ErrorCode { get; private set; }
        public string ErrorMsg { get; private set; }

        public WebServiceBaseAckObject()
        {
            ErrorCode = MediaServerUploadServiceCoreErrors.ErrorCodes.ERR_NOTHING;
        }

        /// <summary>
        /// Builds an error ack. WriteXmlEmbedded writes the code and message, and ParseXml restores
        /// them on the receiving side.
        /// </summary>
        public WebServiceBaseAckObject(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string msg)
        {
            ErrorCode = errorCode;
            ErrorMsg = msg;
        }

        /// <summary>
        /// This method is called by the child when it is parsing its XML
        /// 
        /// </summary>
        /// <returns>Returns true if the current element was an error element and has been read</returns>
        public bool ParseXml(XmlReader reader)
        {
            // Called inside a child's read loop with the reader on a child start tag. On ec or em
            // it consumes that whole element and returns true. Otherwise it leaves the reader
            // where it is and returns false, so the caller can skip the element. Exceptions
            // propagate to the caller's catch.
            if (reader.IsStartElement(ERROR_CODE_ELEMENT_NAME))
            {
                // Text that is not an integer throws, and the caller converts that; any integer is
                // cast to ErrorCodes as it is.
                ErrorCode = (MediaServerUploadServiceCoreErrors.ErrorCodes)reader.ReadElementContentAsInt();
            }
            else if (reader.IsStartElement(ERROR_MSG_ELEMENT_NAME))
            {
                ErrorMsg = reader.ReadElementContentAsString();
            }
            else
            {
                return false;
            }
            return true;
        }

        public void WriteXmlEmbedded(XmlWriter writer)
        {
            // The code element is always written, even for ERR_NOTHING, so every ack has at least
            // one child.
            writer.WriteStartElement(ERROR_CODE_ELEMENT_NAME);
            writer.WriteValue((int)ErrorCode);
            writer.WriteEndElement();

            // The message is optional. Null or empty writes nothing, and the reader then leaves
            // ErrorMsg null.
            if (!string.IsNullOrEmpty(ErrorMsg))
            {
                writer.WriteStartElement(ERROR_MSG_ELEMENT_NAME);
                writer.WriteValue(ErrorMsg);
                writer.WriteEndElement();
            }
        }
    }
    #endregion


    #region UploadFileRequest

    public class FileUploadRequest : WebServiceBaseObject
    {


        #region Constants

        private const string FILEUPLOADRQEQUEST_ELEMENT_NAME = "fureq";
        private const string FILENAME_ELEMENT_NAME = "fn";
        private const string FILESIZE_ELEMENT_NAME = "fs";

        #endregion


        string m_filename;


        #region Properties
        public string FileName
        {
            get { return m_filename; }
            // Only the last path segment is kept. Assigning dir/sub/name.ext stores name.ext, so
            // WriteXml sends no directory part.
            set { m_filename = Path.GetFileName(value); }
        }

        public long FileSizeInBytes { get; set; }

        #endregion

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(FILEUPLOADRQEQUEST_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (reader.IsStartElement(FILENAME_ELEMENT_NAME))
                    {
                        // Assigns the field directly, so the received name is stored as sent,
                        // without Path.GetFileName being applied.
                        m_filename = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement(FILESIZE_ELEMENT_NAME))
                    {
                        // Non-numeric text or a value outside the long range throws, and the catch
                        // turns that into BadXMLFormatException.
                        FileSizeInBytes = reader.ReadElementContentAsLong();
                    }
                    else
                    {
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(FILEUPLOADRQEQUEST_ELEMENT_NAME);
            writer.WriteStartElement(FILENAME_ELEMENT_NAME);
            writer.WriteString(FileName);
            writer.WriteEndElement();
            writer.WriteStartElement(FILESIZE_ELEMENT_NAME);
            writer.WriteValue(FileSizeInBytes);
            writer.WriteEndElement();
            writer.WriteEndElement();
        }
    }
    #endregion

    #region UploadFileAck

    /// <summary>
    /// Reply to FileUploadRequest with the descriptor id, the accepted file name and the largest
    /// packet size, plus the shared error fields.
    /// </summary>
    public class FileUploadAck : WebServiceBaseAckObject
    {
        #region Constants

        private const string FILEUPLOAD_ACK_ELEMENT_NAME = "FileAck";
        private const string VALIDATED_FILENAME_ELEMENT_NAME = "vfn";
        private const string FILEUPLOAD_DESCID = "di";
        private const string DATA_PACKET_SIZE_ELEMENT_NAME = "ds";

        #endregion

        #region Properties
        public Guid FileUploadDescId { get; set; }
        public string ValidatedFileName { get; set; }

        public int MaxDataPacketSize { get; set; }

        #endregion

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(FILEUPLOAD_ACK_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (reader.IsStartElement(VALIDATED_FILENAME_ELEMENT_NAME))
                    {
                        ValidatedFileName = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement(FILEUPLOAD_DESCID))
                    {
                        // Accepts the 32-digit N form that WriteXml produces, as well as the other
                        // formats the Guid string constructor parses.
                        FileUploadDescId = new Guid(reader.ReadElementContentAsString());
                    }
                    else if (reader.IsStartElement(DATA_PACKET_SIZE_ELEMENT_NAME))
                    {
                        // Text beyond the int range, for example 3000000000, throws
                        // OverflowException and ends up as BadXMLFormatException.
                        MaxDataPacketSize = reader.ReadElementContentAsInt();
                    }
                    else if (!ParseXml(reader))
                    {
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(FILEUPLOAD_ACK_ELEMENT_NAME);
            writer.WriteStartElement(VALIDATED_FILENAME_ELEMENT_NAME);
            writer.WriteString(ValidatedFileName);
            writer.WriteEndElement();
            writer.WriteStartElement(FILEUPLOAD_DESCID);
            writer.WriteValue(FileUploadDescId.ToString("N"));
            writer.WriteEndElement();
            writer.WriteStartElement(DATA_PACKET_SIZE_ELEMENT_NAME);
            writer.WriteValue(MaxDataPacketSize);
            writer.WriteEndElement();

            // The error elements follow the three fields. An ack built with the error constructor
            // still writes all three fields with default values, such as a packet size of 0.
            WriteXmlEmbedded(writer);

            writer.WriteEndElement();
        }

        #region Constructors

        public FileUploadAck()
        {

        }

        public FileUploadAck(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string errorMsg)
            : base(errorCode, errorMsg)
        {
        }


        /// <summary>
        /// Success constructor. The base default constructor runs, so ErrorCode is ERR_NOTHING and
        /// no message element is written.
        /// </summary>
        public FileUploadAck(Guid fileUploadDescId, string validatedFileName,
                                 int dataPacketSize)
        {
            ValidatedFileName = validatedFileName;
            FileUploadDescId = fileUploadDescId;
            MaxDataPacketSize = dataPacketSize;
        }
        #endregion

        void InitializeMembers()
        {
            MaxDataPacketSize = 0;
            FileUploadDescId = Guid.Empty;
            ValidatedFileName = null;
        }

    }
    #endregion

    #region UploadFileDataPacketAck

    /// <summary>
    /// Reply to a single data packet. Its root is ufdpa and it holds only the shared error fields.
    /// </summary>
    public class UploadFileDataPacketAck : WebServiceBaseAckObject
    {
        #region Contants

        private const string TOP_ELEMENT_NAME = "ufdpa";

        #endregion


        public UploadFileDataPacketAck()
        {
        }

        public UploadFileDataPacketAck(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string msg)
            : base(errorCode, msg)
        {
        }

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(TOP_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (!ParseXml(reader))
                    {
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(TOP_ELEMENT_NAME);
            WriteXmlEmbedded(writer);
            writer.WriteEndElement();
        }
    }
    #endregion


 
    #region UploadFileEndOrAbortRequest

    /// <summary>
    /// Used for both ending and aborting a file upload. It carries the final size and an optional
    /// hash sent as Base64.
    /// </summary>
    public class FileUploadEndOrAbortRequest : WebServiceBaseObject
    {

        #region Constants

        private const string TOP_ELEMENT_NAME = "fueoar";
        private const string FILESIZE_ELEMENT_NAME = "fs";
        private const string MDR5HASH_ELEMENT_NAME = "md";

        #endregion


        #region Properties
        public byte[] MD5Hash { get; set; }

        public long FileSizeInBytes { get; set; }
        #endregion

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(TOP_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (reader.IsStartElement(FILESIZE_ELEMENT_NAME))
                    {
                        FileSizeInBytes = reader.ReadElementContentAsLong();
                    }
                    else if (reader.IsStartElement(MDR5HASH_ELEMENT_NAME))
                    {
                        // Base64 text is decoded to bytes. A 16-byte value, the size of an MD5
                        // digest, travels as 24 characters: five full 3-byte groups give 20
                        // characters, and the last byte gives four more, ending in two padding
                        // characters.
                        MD5Hash = Convert.FromBase64String(reader.ReadElementContentAsString());
                    }
                    else
                    {
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(TOP_ELEMENT_NAME);
            writer.WriteStartElement(FILESIZE_ELEMENT_NAME);
            writer.WriteValue(FileSizeInBytes);
            writer.WriteEndElement();
            // An absent or empty hash writes no md element, and the reader then leaves MD5Hash
            // null.
            if (MD5Hash != null && MD5Hash.Length > 0)
            {
                writer.WriteStartElement(MDR5HASH_ELEMENT_NAME);
                writer.WriteString(Convert.ToBase64String(MD5Hash));
                writer.WriteEndElement();
            }
            writer.WriteEndElement();
        }
    }

    #endregion

    #region UploadFileEndOrAbortAck

    /// <summary>
    /// Reply shared by the end and abort operations, holding only the shared error fields under the
    /// fueoaa root.
    /// </summary>
    public class FileUploadEndOrAbortAck : WebServiceBaseAckObject
    {
        #region Constants

      
        private const string TOP_ELEMENT_NAME = "fueoaa";

        #endregion

        public FileUploadEndOrAbortAck()
        {
        }

        public FileUploadEndOrAbortAck(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string msg)
            : base(errorCode, msg)
        {
        }
        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(TOP_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (!ParseXml(reader))
                    {
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(TOP_ELEMENT_NAME);
            WriteXmlEmbedded(writer);
            writer.WriteEndElement();
        }
    }
    #endregion

}
