/*
 * Defines the XML messages that open and close an upload context: a request carrying the root
 * folder, document id and optional bucket name; the acknowledgement returning the validated
 * folder, session token, key and creation time; and the end-or-abort pair. Each type writes its
 * own root element with short child names. Its reader takes children in any order, skips unknown
 * ones and turns every parsing failure into BadXMLFormatException. Acknowledgements write their
 * own fields first and then the shared error code and message through WriteXmlEmbedded, and read
 * those back through ParseXml.
 */
using System.Xml;
using System;
using Renmevik.MediaServerUploadService.Core;


namespace Renmevik.MediaServerUploadService.Core
{
    #region UploadContextRequest

    public class UploadContextRequest : WebServiceBaseObject
    {
    
        private const string ROOT_FOLDER_ELEMENT_NAME = "rf";
        private const string DOCUMENTDGUID_ELEMENT_NAME = "dg";
        private const string REQUEST_ELEMENT_NAME = "rq";
        private const string CLOUD_BUCKET_NAME = "cb";

        /// <summary>
        /// Root folder to upload to
        /// </summary>
        public string RootFolder { get; set; }

        public Guid DocumentGuid { get; set; }

        /// <summary>
        /// Optional. WriteXml omits its element when it is null or empty, and ReadXml then leaves
        /// the property untouched, so a freshly created object keeps null.
        /// </summary>
        public string CloudStorageBucketName { get; set; }
      

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(REQUEST_ELEMENT_NAME);
            writer.WriteStartElement(ROOT_FOLDER_ELEMENT_NAME);
            writer.WriteString(RootFolder);
            writer.WriteEndElement();
            writer.WriteStartElement(DOCUMENTDGUID_ELEMENT_NAME);
            // Format N gives the 32 hex digits without hyphens. The Guid string constructor in
            // ReadXml accepts that form, so the id round-trips exactly.
            writer.WriteValue(DocumentGuid.ToString("N"));
            writer.WriteEndElement();

            if (!string.IsNullOrEmpty(CloudStorageBucketName))
                {
                    writer.WriteElementString(CLOUD_BUCKET_NAME, CloudStorageBucketName);
                }
            writer.WriteEndElement();
        }

       

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(REQUEST_ELEMENT_NAME);

                // IsStartElement first skips whitespace and comments, and the loop runs while the
                // next node is a child start tag; the root's end tag stops it. Children may arrive
                // in any order, and a repeated child overwrites the earlier value.
                while (reader.IsStartElement())
                {
                    if (reader.IsStartElement(ROOT_FOLDER_ELEMENT_NAME))
                    {
                        RootFolder = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement(DOCUMENTDGUID_ELEMENT_NAME))
                    {
                        DocumentGuid = new Guid(reader.ReadElementContentAsString());
                    }
                    else if (reader.IsStartElement(CLOUD_BUCKET_NAME))
                    {
                        CloudStorageBucketName = reader.ReadElementContentAsString();
                    }

                    else
                    {
                        // An unknown child is skipped together with its whole subtree, so extra
                        // elements do not stop the read.
                        reader.Skip();
                    }
                }
                reader.ReadEndElement();
            }
            catch (System.Exception)
            {
                // Every failure is replaced by BadXMLFormatException, including XmlException,
                // FormatException from a malformed Guid or a wrong root name, and the original
                // exception is not kept.
                throw new BadXMLFormatException();
            }
        }
    }

    #endregion
    #region UploadContextAck

    /// <summary>
    /// Reply to UploadContextRequest. Besides its own four fields it carries the error code and
    /// message kept by WebServiceBaseAckObject.
    /// </summary>
    public class UploadContextAck : WebServiceBaseAckObject
    {
        private const string VALIDATED_FOLDER_ELEMENT_NAME = "vf";
        private const string TOKEN_ELEMENT_NAME = "tk";
        private const string SYMETRIC_KEY_ELEMENT_NAME = "sk";
        private const string CREATIONTS_ELEMENT_NAME = "ts";
        private const string ACKNOWLEDGE_ELEMENT_NAME = "ack";

        public UploadContextAck()
        {
        }

        public UploadContextAck(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string msg)
            : base(errorCode, msg)
        {
        }
   

        public string ValidatedRootFolder { get; set; }

        public Guid SessionSecurityToken { get; set; }

        public byte[] SymetricEncryptionKey { get; set; }

        public DateTime CreationTS { get; set; }

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                reader.ReadStartElement(ACKNOWLEDGE_ELEMENT_NAME);

                while (reader.IsStartElement())
                {
                    if (reader.IsStartElement(VALIDATED_FOLDER_ELEMENT_NAME))
                    {
                        ValidatedRootFolder = reader.ReadElementContentAsString();
                    }
                    else if (reader.IsStartElement(TOKEN_ELEMENT_NAME))
                    {
                        SessionSecurityToken = new Guid(reader.ReadElementContentAsString());
                    }
                    else if (reader.IsStartElement(SYMETRIC_KEY_ELEMENT_NAME))
                    {
                        // The Base64 text becomes the key bytes; malformed Base64 throws
                        // FormatException, which the catch converts.
                        SymetricEncryptionKey = Convert.FromBase64String(reader.ReadElementContentAsString());
                    }
                    else if (reader.IsStartElement(CREATIONTS_ELEMENT_NAME))
                    {
                        // Parses the xs:dateTime text that XmlWriter.WriteValue(DateTime) produces
                        // in WriteXml.
                        CreationTS = reader.ReadElementContentAsDateTime();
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
            writer.WriteStartElement(ACKNOWLEDGE_ELEMENT_NAME);
            writer.WriteStartElement(VALIDATED_FOLDER_ELEMENT_NAME);
            writer.WriteString(ValidatedRootFolder);
            writer.WriteEndElement();
            writer.WriteStartElement(TOKEN_ELEMENT_NAME);
            writer.WriteValue(SessionSecurityToken.ToString("N"));
            writer.WriteEndElement();
            writer.WriteStartElement(SYMETRIC_KEY_ELEMENT_NAME);
            // Convert.ToBase64String throws on a null array, so SymetricEncryptionKey must be
            // assigned before writing, including on acks built with the error constructor.
            writer.WriteString(Convert.ToBase64String(SymetricEncryptionKey));
            writer.WriteEndElement();
            writer.WriteStartElement(CREATIONTS_ELEMENT_NAME);
            writer.WriteValue(CreationTS);
            writer.WriteEndElement();

            // The error code and optional message go last inside the ack element. ReadXml still
            // handles them in any position.
            WriteXmlEmbedded(writer);

            writer.WriteEndElement();
        }
    }
    #endregion

    #region UploadContextEndOrAbortRequest

    public class UploadContextEndOrAbortRequest : WebServiceBaseObject
    {
        #region Constants

        private const string TOP_ELEMENT_NAME = "uceoar";


        #endregion

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                // The empty flag must be read before ReadStartElement moves past the root.
                // WriteXml writes no content, so XmlWriter closes the element in self-closing
                // form, which has no end tag to consume. A non-empty root must hold no child
                // elements, because ReadEndElement follows directly.
                bool EmptyElement = reader.IsStartElement() && reader.IsEmptyElement;
                                 reader.ReadStartElement(TOP_ELEMENT_NAME);
                if (!EmptyElement)
                {
                    reader.ReadEndElement();
                }
            }
            catch (System.Exception)
            {
                throw new BadXMLFormatException();
            }
        }

        public override void WriteXml(XmlWriter writer)
        {
            writer.WriteStartElement(TOP_ELEMENT_NAME);
            writer.WriteEndElement();
        }
    }
    #endregion

    #region UploadContextEndOrAbortAck

    /// <summary>
    /// Carries only the shared error code and message, and every child it reads is handed to
    /// ParseXml.
    /// </summary>
    public class UploadContextEndOrAbortAck : WebServiceBaseAckObject
    {
        #region Constants

        private const string TOP_ELEMENT_NAME = "uceoaa";


        #endregion

        public UploadContextEndOrAbortAck()
        {
        }

        public UploadContextEndOrAbortAck(MediaServerUploadServiceCoreErrors.ErrorCodes errorCode, string msg)
            : base(errorCode, msg)
        {

        }
   

        public override void ReadXml(XmlReader reader)
        {
            try
            {
                // Unlike the request, this root is never self-closing as written here, because
                // WriteXmlEmbedded always writes the ec element.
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
