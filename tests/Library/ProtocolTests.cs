/*
 * Exercises TCPSocket framing and the clsStructOperation message builders over loopback. The first
 * test connects a client to a listening TCPSocket and sends a marshalled OrderEntry, checking that
 * its code and fields arrive intact. It then checks that frames joined in one write, or split
 * across writes while another client sends, still arrive one at a time with their codes. The
 * second test builds compressed dynamic messages, skips a 9-byte prefix, and decompresses with
 * ZipUnZip. It reads back a string, a uint list and a JSON list, and checks how an unsupported
 * type and garbage input are handled.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using TalnoVex;
using TalnoVex.Network;
using Xunit;

namespace WELTEVIA.Tests.Library
{
    [Collection("ports")]
    public class ProtocolTests
    {
        /// <summary>
        /// Binding port 0 makes the OS pick a free port. The listener is stopped so that TCPSocket
        /// can listen on that port.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        [Fact]
        public void StructsSentOverLoopbackArriveWholeWithTheirCode()
        {
            int port = FreePort();
            var server = new TCPSocket();
            // Data-arrival callbacks come from the socket's side, so the test waits on this
            // collection with timeouts.
            var arrived = new BlockingCollection<Tuple<ushort, byte[]>>();
            clsTcpState accepted = null;
            var acceptedEvent = new ManualResetEventSlim();
            server.OnSocketAccept += s => { accepted = s; acceptedEvent.Set(); };
            server.OnSocketDataArrival += (code, data, s) => arrived.Add(Tuple.Create(code, data));
            server.Listen("127.0.0.1", port, ProtocolType.Tcp);

            var client = new TCPSocket();
            clsTcpState state = client.SyncConnect("127.0.0.1", port, ProtocolType.Tcp);
            Assert.NotNull(state);
            // The server must report the accepted connection before anything is sent.
            Assert.True(acceptedEvent.Wait(5000));

            var order = new StructureDataType.OrderEntry();
            order.structMessageHeader.shMessageCode = clsStructMsgCode.ORDER_SUBMISSION_REQ_MSG_CODE;
            order.iSymbolID = 7;
            order.iQty = 3;
            order.fPrice = 1234.5f;
            order.cBuyOrSell = 'B';
            order.sRemark = "hedge";
            client.Send(order, state);

            Assert.True(arrived.TryTake(out var first, 5000));
            Assert.Equal(clsStructMsgCode.ORDER_SUBMISSION_REQ_MSG_CODE, first.Item1);
            // Pinning the received bytes gives a fixed address for PtrToStructure to read the
            // struct layout from. The handle is freed right after.
            var pinned = GCHandle.Alloc(first.Item2, GCHandleType.Pinned);
            var back = (StructureDataType.OrderEntry)Marshal.PtrToStructure(pinned.AddrOfPinnedObject(), typeof(StructureDataType.OrderEntry));
            pinned.Free();
            Assert.Equal(7u, back.iSymbolID);
            Assert.Equal(1234.5f, back.fPrice);
            Assert.Equal("hedge", back.sRemark);

            // Two frames in one write, then one frame split over two writes with another
            // client's frame arriving between its halves.
            byte[] a = clsStructOperation.CreateHeaderOnlyMessage(clsStructMsgCode.HEART_BEAT_MSG_CODE, 0);
            byte[] b = clsStructOperation.CreateHeaderOnlyMessage(clsStructMsgCode.TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE, 0);
            client.Send(a.Concat(b).ToArray(), state);
            byte[] c = clsStructOperation.CreateHeaderOnlyMessage(clsStructMsgCode.TRADING_MARKET_CLOSE_BY_ADMIN_MSG_CODE, 0);
            // Only the first 5 bytes of the close frame are sent, and the pause lets that partial
            // frame arrive alone.
            client.Send(c.Take(5).ToArray(), state);
            Thread.Sleep(300);
            // A second connection sends a heartbeat between the halves, so partial data must be
            // buffered per connection.
            var other = new TCPSocket();
            clsTcpState otherState = other.SyncConnect("127.0.0.1", port, ProtocolType.Tcp);
            other.Send(clsStructOperation.CreateHeaderOnlyMessage(clsStructMsgCode.HEART_BEAT_MSG_CODE, 0), otherState);
            Thread.Sleep(300);
            client.Send(c.Skip(5).ToArray(), state);

            var codes = new List<ushort>();
            // Up to four frames are taken, waiting up to 5 s each. The expected order is both
            // frames of the joined write, the other client's heartbeat, then the close frame once
            // completed.
            for (int i = 0; i < 4 && arrived.TryTake(out var item, 5000); i++)
            {
                codes.Add(item.Item1);
            }
            Assert.Equal(new[] { clsStructMsgCode.HEART_BEAT_MSG_CODE, clsStructMsgCode.TRADING_MARKET_OPEN_BY_ADMIN_MSG_CODE, clsStructMsgCode.HEART_BEAT_MSG_CODE, clsStructMsgCode.TRADING_MARKET_CLOSE_BY_ADMIN_MSG_CODE }, codes);

            other.DisconnectClient(otherState);
            client.DisconnectClient(state);
            // The listening socket is closed directly so the port is released.
            server.sockMain.Close();
        }

        [Fact]
        public void DynamicPayloadsComeBackAsSent()
        {
            var zip = new ZipUnZip();
            // The same ZipUnZip instance is set as the library's global one and used below to
            // decompress.
            clsLIBGlobalVar.objZipUnZip = zip;

            byte[] framed = clsStructOperation.GetDynamicDataStringMessageToSend(clsStructMsgCode.CHANGE_PASSWORD_CLIENT_MSG_CODE, "n3wPass");
            // The first 9 bytes of a built message stay uncompressed. The rest decompresses to a
            // plain message whose code and payload are read back.
            byte[] plain = zip.DataUncompress(framed.Skip(9).ToArray());
            Assert.Equal(clsStructMsgCode.CHANGE_PASSWORD_CLIENT_MSG_CODE, clsStructOperation.GetMessageCode(plain));
            Assert.Equal("n3wPass", clsStructOperation.GetDynamicDataString(plain));

            framed = clsStructOperation.GetDynamicDataStringMessageToSend(155, new List<uint> { 7, 9 });
            plain = zip.DataUncompress(framed.Skip(9).ToArray());
            Assert.Equal(new uint[] { 7, 9 }, (List<uint>)clsStructOperation.GetDynamicDataObject(plain));

            // A payload of a type the protocol does not carry is refused, not built.
            framed = clsStructOperation.GetDynamicDataStringMessageToSend(155, new List<string> { "7" });
            plain = zip.DataUncompress(framed.Skip(9).ToArray());
            // The unsupported list is still built and sent, but reading it back throws
            // SerializationException.
            Assert.Throws<System.Runtime.Serialization.SerializationException>(() => clsStructOperation.GetDynamicDataObject(plain));

            var news = new List<clsErrorCode> { new clsErrorCode { Code = 5, Message = "Invalid password" } };
            framed = clsStructOperation.SendDynamicListJson(clsStructMsgCode.ERROR_CODE_DOWNLOAD, news);
            plain = zip.DataUncompress(framed.Skip(9).ToArray());
            // The JSON payload comes back as raw bytes and is deserialized with JsonClone.
            var back = JsonClone.Deserialize<List<clsErrorCode>>(clsStructOperation.GetDynamicDataBytes(plain));
            Assert.Equal("Invalid password", Assert.Single(back).Message);

            // Four bytes that are not valid compressed data give an empty array rather than an
            // exception.
            Assert.Empty(zip.DataUncompress(new byte[] { 1, 2, 3, 4 }));
        }
    }
}
