/*
 * Holds the open HTTP request, its response and response stream, and a 262,144-byte buffer that
 * the download job reuses for every packet read.
 */
using System;
using System.Net;
using System.IO;

namespace Renmevik.Publishing.BackgroundTransferService
{
  public class WebRequestState
  {
    private const int PACKET_SIZE = 262144;
    
    public byte[] Buffer
    {
      get { return m_buffer; }
      internal set { m_buffer = value; }
    }

    public HttpWebRequest Request { get; set; }

    public HttpWebResponse Response { get; set; }

    public Stream StreamResponse { get; set; }

    public int BytesRead { get; set; }

    private byte[] m_buffer = new byte[PACKET_SIZE];
  }
}
