/*
 * Checks the wire layer. The request structs must marshal to fixed byte sizes and round-trip
 * through Converter, and a short buffer fills only the leading fields. TCPConn must send and
 * gather bytes over a real loopback socket and report when the connection ends, and every status
 * code must have a message.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using NUnit.Framework;
using RenviLin.N;

namespace RenviLin.N.Tests
{
    public class WireTests
    {
        [Test]
        public void RequestsMarshalToTheLengthTheirSendersSet()
        {
            // A change in struct layout would make these sizes differ from the lengths that
            // senders put in the header.
            Assert.That(Marshal.SizeOf(typeof(ClientMessageHeader)), Is.EqualTo(4));
            Assert.That(Marshal.SizeOf(typeof(ClientSubscribeSymbolRequest)), Is.EqualTo(8));
            Assert.That(Marshal.SizeOf(typeof(ClientDeleteRowRequest)), Is.EqualTo(17));
            Assert.That(Marshal.SizeOf(typeof(ClientModifyRowRequest)), Is.EqualTo(23));
            Assert.That(Marshal.SizeOf(typeof(ClientLogoutRequest)), Is.EqualTo(4));
            Assert.That(Marshal.SizeOf(typeof(ClientRetrieveHistoryRequest)), Is.EqualTo(4));
            Assert.That(Marshal.SizeOf(typeof(ClientChangeCreditRequest)), Is.EqualTo(28));
            Assert.That(Marshal.SizeOf(typeof(ClientChangeMaxOrderAmountRequest)), Is.EqualTo(28));
            Assert.That(Marshal.SizeOf(typeof(ClientChangeDailyLossLimitRequest)), Is.EqualTo(28));

            var req = new ClientModifyRowRequest { row_id_ = 7, side_ = Side.kSell, u_code_ = 700, d_code_ = 13001, modified_field_ = RowField.kTbuOrTsu, new_value_ = 380200 };
            req.header_.message_length_ = 23;
            req.header_.message_type_ = ClientMessageType.kModifyRow;
            byte[] bytes = Converter.ObjectToByteArray(req);
            Assert.That(bytes.Length, Is.EqualTo(23));
            // The header's message type is read as a ushort at offset 2.
            Assert.That(BitConverter.ToUInt16(bytes, 2), Is.EqualTo((ushort)ClientMessageType.kModifyRow));
            var back = Converter.ByteArrayToObject<ClientModifyRowRequest>(bytes);
            Assert.That(back.side_, Is.EqualTo(Side.kSell));
            Assert.That(back.d_code_, Is.EqualTo(13001));
            Assert.That(back.modified_field_, Is.EqualTo(RowField.kTbuOrTsu));
            Assert.That(back.new_value_, Is.EqualTo(380200));
        }

        [Test]
        public void ShortBodyLeavesTheRestZero()
        {
            // Only one byte is given: status_ comes from it, and every later field stays zero.
            var resp = Converter.ByteArrayToObject<ClientOrderResponse>(new byte[] { (byte)OrdStatus.kFilled });
            Assert.That(resp.status_, Is.EqualTo(OrdStatus.kFilled));
            Assert.That(resp.execution_quantity_, Is.EqualTo(0));
        }

        [Test]
        public void TCPConnExchangesBytesAndEndsWithAZeroHeader()
        {
            // Port 0 lets the system pick a free port, which is then read back from the endpoint.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            var conn = new TCPConn("127.0.0.1", port, "Test");
            using (var server = listener.AcceptTcpClient())
            {
                conn.SendMsg(new byte[] { 1, 2, 3 });
                var buf = new byte[3];
                int n = 0;
                while (n < 3) n += server.GetStream().Read(buf, n, 3 - n);
                Assert.That(buf, Is.EqualTo(new byte[] { 1, 2, 3 }));

                // Two separate two-byte writes come back as one four-byte read, so
                // GettingByteStream gathers bytes until it has the count asked for.
                server.GetStream().Write(new byte[] { 9, 8 }, 0, 2);
                server.GetStream().Write(new byte[] { 7, 6 }, 0, 2);
                Assert.That(conn.GettingByteStream(4), Is.EqualTo(new byte[] { 9, 8, 7, 6 }));
                Assert.That(conn.ConnStatus, Is.True);
            }
            listener.Stop();
            // The server is gone: the receiving loop reads a length of 0 and stops.
            var header = Converter.ByteArrayToObject<ClientMessageHeader>(conn.GettingByteStream(4));
            Assert.That(header.message_length_, Is.EqualTo(0));
            Assert.That(conn.ConnStatus, Is.False);
            conn.Close(true);
        }

        [Test]
        public void TCPConnThrowsWhenRefused()
        {
            // Starting and then stopping a listener leaves a port with nothing listening, so the
            // constructor's connect fails at once.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            Assert.Throws<SocketException>(() => new TCPConn("127.0.0.1", port, "Test"));
        }

        [Test]
        public void EveryStatusHasItsMessage()
        {
            Assert.That(ErrorMsgConverter.ReturnErrMsg(ClientMessageStatus.kNotEnoughCredit), Is.EqualTo("Not Enough Credit"));
            foreach (ClientMessageStatus s in Enum.GetValues(typeof(ClientMessageStatus)))
                if (s != ClientMessageStatus.kUnknown) Assert.That(ErrorMsgConverter.ReturnErrMsg(s), Does.Not.StartWith("Unknown"), s.ToString());
        }
    }
}
