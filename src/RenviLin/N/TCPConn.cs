using System;
using System.Net.Sockets;
using System.Text;

namespace RenviLin.N
{
    /// <summary>
    /// One TCP connection to a server. The constructor connects or throws.
    /// </summary>
    public class TCPConn
    {
        public string Name;
        public bool ConnStatus;
        private readonly TcpClient m_client;
        private readonly NetworkStream m_stream;
        private readonly object m_sendLock = new object();

        public TCPConn(string ip, int port, string name)
        {
            Name = name;
            m_client = new TcpClient();
            m_client.Connect(ip, port);
            m_client.NoDelay = true;
            m_stream = m_client.GetStream();
            ConnStatus = true;
        }

        /// <summary>
        /// Blocks until n bytes have arrived. When the connection ends first, the rest of the
        /// array stays zero, so a header read then gives a length of 0.
        /// </summary>
        public byte[] GettingByteStream(int n)
        {
            byte[] buffer = new byte[n];
            int read = 0;
            try
            {
                while (read < n)
                {
                    int got = m_stream.Read(buffer, read, n - read);
                    if (got <= 0) break;
                    read += got;
                }
            }
            catch (Exception)
            {
            }
            if (read < n) ConnStatus = false;
            return buffer;
        }

        public void SendMsg(byte[] msg)
        {
            lock (m_sendLock)
            {
                try
                {
                    m_stream.Write(msg, 0, msg.Length);
                }
                catch (Exception ex)
                {
                    ConnStatus = false;
                    Logger.WriteLine(Name + " Send Failure: " + ex.Message);
                }
            }
        }

        public void SendMsg(string msg)
        {
            SendMsg(Encoding.ASCII.GetBytes(msg));
        }

        /// <summary>
        /// isShutdown first tells the server that nothing more will be sent.
        /// </summary>
        public void Close(bool isShutdown)
        {
            ConnStatus = false;
            if (isShutdown && m_client.Connected)
            {
                try { m_client.Client.Shutdown(SocketShutdown.Both); } catch (Exception) { }
            }
            m_client.Close();
        }
    }
}
