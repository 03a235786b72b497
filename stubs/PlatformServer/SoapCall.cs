// The platform stand-in: one SOAP 1.2 + WS-Addressing exchange of the MobileDeviceService, read as
// the client's WSHttpBinding and message inspector write it, and answered in the same form.
using System;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Xml;

namespace PlatformServer
{
	public class SoapCall
	{
		public const string SERVICE_NAMESPACE = "http://www.renmevik.com/2007/12/MobileDeviceService";
		const string ENVELOPE_NAMESPACE = "http://www.w3.org/2003/05/soap-envelope";
		const string ADDRESSING_NAMESPACE = "http://www.w3.org/2005/08/addressing";
		const string TOKEN_NAMESPACE = "http://renmevik.tv/2010";
		const string FAULT_NAMESPACE = "http://schemas.datacontract.org/2004/07/MobileDeviceService";

		XmlElement m_operation;
		string m_messageId;

		public SoapCall (string request, PlatformService service, string baseUrl)
		{
			BaseUrl = baseUrl;
			XmlDocument document = new XmlDocument ();
			document.LoadXml (request);
			XmlNamespaceManager namespaces = new XmlNamespaceManager (document.NameTable);
			namespaces.AddNamespace ("s", ENVELOPE_NAMESPACE);
			namespaces.AddNamespace ("a", ADDRESSING_NAMESPACE);
			namespaces.AddNamespace ("t", TOKEN_NAMESPACE);
			m_messageId = document.SelectSingleNode ("//s:Header/a:MessageID", namespaces)?.InnerText;
			XmlNode body = document.SelectSingleNode ("//s:Body", namespaces);
			// With a security token in the header, the client sends the body encoded with the key of its login.
			XmlNode securityFact = document.SelectSingleNode ("//s:Header/t:SecurityFact", namespaces);
			if (securityFact != null && body.FirstChild is XmlText)
				body.InnerXml = service.Cryptor (Guid.Parse (securityFact.InnerText)).Decode (body.InnerText.Trim (), false);
			m_operation = (XmlElement)body.SelectSingleNode ("*");
		}

		public string Operation
		{
			get { return m_operation.LocalName; }
		}

		public string BaseUrl { get; private set; }

		public bool IsFault { get; private set; }

		public string ReplyText { get; private set; }

		public bool Has (string name)
		{
			return Find (name) != null;
		}

		public T Arg<T> (string name)
		{
			XmlElement element = Find (name);
			if (element == null)
				return default (T);
			return (T)new DataContractSerializer (typeof (T), name, SERVICE_NAMESPACE).ReadObject (new XmlNodeReader (element));
		}

		XmlElement Find (string name)
		{
			foreach (XmlNode child in m_operation.ChildNodes)
				if (child is XmlElement && child.LocalName == name)
					return (XmlElement)child;
			return null;
		}

		// The reply of the operation: its result (none for a void operation) after the out parameters given as name, value pairs.
		public void Reply (object result, params object[] outs)
		{
			ReplyText = Envelope (SERVICE_NAMESPACE + "/IMobileDeviceService/" + Operation + "Response", writer =>
			{
				writer.WriteStartElement (Operation + "Response", SERVICE_NAMESPACE);
				for (int i = 0; i < outs.Length; i += 2)
					Write (writer, (string)outs[i], outs[i + 1]);
				if (result != null)
					Write (writer, Operation + "Result", result);
				writer.WriteEndElement ();
			});
		}

		public void ReplyVoid ()
		{
			Reply (null);
		}

		public void Fault (int errorCode, string message)
		{
			IsFault = true;
			ReplyText = Envelope (ADDRESSING_NAMESPACE + "/soap/fault", writer =>
			{
				writer.WriteStartElement ("s", "Fault", ENVELOPE_NAMESPACE);
				writer.WriteStartElement ("s", "Code", ENVELOPE_NAMESPACE);
				writer.WriteElementString ("s", "Value", ENVELOPE_NAMESPACE, "s:Receiver");
				writer.WriteEndElement ();
				writer.WriteStartElement ("s", "Reason", ENVELOPE_NAMESPACE);
				writer.WriteStartElement ("s", "Text", ENVELOPE_NAMESPACE);
				writer.WriteAttributeString ("xml", "lang", null, "en");
				writer.WriteString (message);
				writer.WriteEndElement ();
				writer.WriteEndElement ();
				writer.WriteStartElement ("s", "Detail", ENVELOPE_NAMESPACE);
				writer.WriteStartElement ("MobileWebServiceFault", FAULT_NAMESPACE);
				writer.WriteElementString ("ErrorCode", FAULT_NAMESPACE, errorCode.ToString ());
				writer.WriteElementString ("Message", FAULT_NAMESPACE, message);
				writer.WriteEndElement ();
				writer.WriteEndElement ();
				writer.WriteEndElement ();
			});
		}

		static void Write (XmlWriter writer, string name, object value)
		{
			new DataContractSerializer (value.GetType (), name, SERVICE_NAMESPACE).WriteObject (writer, value);
		}

		string Envelope (string action, Action<XmlWriter> writeBody)
		{
			StringBuilder text = new StringBuilder ();
			using (XmlWriter writer = XmlWriter.Create (text, new XmlWriterSettings { OmitXmlDeclaration = true }))
			{
				writer.WriteStartElement ("s", "Envelope", ENVELOPE_NAMESPACE);
				writer.WriteAttributeString ("xmlns", "a", null, ADDRESSING_NAMESPACE);
				writer.WriteStartElement ("s", "Header", ENVELOPE_NAMESPACE);
				writer.WriteStartElement ("a", "Action", ADDRESSING_NAMESPACE);
				writer.WriteAttributeString ("s", "mustUnderstand", ENVELOPE_NAMESPACE, "1");
				writer.WriteString (action);
				writer.WriteEndElement ();
				if (m_messageId != null)
					writer.WriteElementString ("a", "RelatesTo", ADDRESSING_NAMESPACE, m_messageId);
				writer.WriteEndElement ();
				writer.WriteStartElement ("s", "Body", ENVELOPE_NAMESPACE);
				writeBody (writer);
				writer.WriteEndElement ();
				writer.WriteEndElement ();
			}
			return text.ToString ();
		}
	}
}
