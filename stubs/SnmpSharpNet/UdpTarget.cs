// Stand-in for the SnmpSharpNet library (SNMP client the SNMP part is written against; no
// registry here serves it): requests to one agent over UDP, with timeout and retries, and
// SNMPv3 engine discovery. Only the members the SNMP part calls.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SnmpSharpNet
{
    public class UdpTarget : IDisposable
    {
        static readonly Oid NotInTimeWindows = new Oid("1.3.6.1.6.3.15.1.1.2.0");
        static readonly Oid UnknownEngineIds = new Oid("1.3.6.1.6.3.15.1.1.4.0");
        static long requestIds = new Random().Next();

        readonly IPEndPoint endPoint;
        readonly int timeout;
        readonly int retries;

        /// <summary>Port 161, 2 s timeout, one retry.</summary>
        public UdpTarget(IPAddress address) : this(address, 161, 2000, 1)
        {
        }

        /// <summary>timeout is per attempt in milliseconds; retries counts the sends after the first.</summary>
        public UdpTarget(IPAddress address, int port, int timeout, int retries)
        {
            endPoint = new IPEndPoint(address, port);
            this.timeout = timeout;
            this.retries = retries;
        }

        /// <summary>
        /// Sends a v1 or v2c request and returns the matching response as SnmpV1Packet or
        /// SnmpV2Packet. Throws TimeoutException when none comes after the retries.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, AgentParameters param)
        {
            SetRequestId(pdu);
            byte[] msg = SnmpPacket.EncodeCommunity(param.Version, param.Community, pdu);
            return Exchange(msg, (data, length) =>
            {
                SnmpPacket reply;
                if (param.Version == SnmpVersion.Ver1)
                {
                    SnmpV1Packet p = new SnmpV1Packet();
                    p.decode(data, length);
                    reply = p;
                }
                else
                {
                    SnmpV2Packet p = new SnmpV2Packet();
                    p.decode(data, length);
                    reply = p;
                }
                return reply.Pdu.Type == PduType.Response && reply.Pdu.RequestId == pdu.RequestId ? reply : null;
            });
        }

        /// <summary>
        /// Sends a v3 request as the user in param and returns the reply (a response or a report)
        /// as SnmpV3Packet. Without an engine id in param it runs discovery first; a report that
        /// the engine id or time was out of date updates param and the request is sent again.
        /// Throws TimeoutException when no reply comes after the retries.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, SecureAgentParameters param)
        {
            if (param.EngineId.Length == 0 && !Discovery(param))
            {
                throw new TimeoutException("No response to SNMPv3 discovery.");
            }
            SetRequestId(pdu);
            for (int round = 0; ; round++)
            {
                int msgId = SnmpV3Packet.NextMsgId();
                SnmpV3Packet reply = (SnmpV3Packet)Exchange(SnmpV3Packet.Encode(pdu, param, msgId, false), (data, length) =>
                {
                    SnmpV3Packet p = new SnmpV3Packet(param);
                    p.decode(data, length);
                    return p.MsgId == msgId ? p : null;
                });
                if (round < 2 && reply.Pdu.Type == PduType.Report && reply.Pdu.VbCount > 0 &&
                    (reply.Pdu[0].Oid == NotInTimeWindows || reply.Pdu[0].Oid == UnknownEngineIds))
                {
                    param.SetEngine(reply.USM);
                    continue;
                }
                return reply;
            }
        }

        /// <summary>
        /// Asks the agent for its engine id, boots and time (RFC 3414 discovery) and stores them
        /// in param. False when the agent does not answer.
        /// </summary>
        public bool Discovery(SecureAgentParameters param)
        {
            Pdu probe = new Pdu(PduType.Get);
            SetRequestId(probe);
            int msgId = SnmpV3Packet.NextMsgId();
            try
            {
                SnmpV3Packet reply = (SnmpV3Packet)Exchange(SnmpV3Packet.Encode(probe, param, msgId, true), (data, length) =>
                {
                    SnmpV3Packet p = new SnmpV3Packet();
                    p.GetUSM(data, length);
                    return p.MsgId == msgId && p.USM.EngineId.Length > 0 ? p : null;
                });
                param.SetEngine(reply.USM);
                return true;
            }
            catch (TimeoutException)
            {
                return false;
            }
        }

        /// <summary>Each request opens and closes its own socket, so there is nothing left to close.</summary>
        public void Close()
        {
        }

        public void Dispose()
        {
            Close();
        }

        static void SetRequestId(Pdu pdu)
        {
            if (pdu.RequestId == 0)
            {
                pdu.RequestId = (int)(Interlocked.Increment(ref requestIds) % int.MaxValue) + 1;
            }
        }

        /// <summary>
        /// Sends msg up to 1 + retries times, each time waiting up to the timeout for a datagram
        /// that accept turns into a reply (null or an exception from accept: not ours, keep
        /// waiting). A refused port ends the attempt at once.
        /// </summary>
        SnmpPacket Exchange(byte[] msg, Func<byte[], int, SnmpPacket> accept)
        {
            using (Socket socket = new Socket(endPoint.AddressFamily, SocketType.Dgram, ProtocolType.Udp))
            {
                socket.Connect(endPoint);
                byte[] buffer = new byte[65536];
                for (int attempt = 0; attempt <= retries; attempt++)
                {
                    int deadline = Environment.TickCount + timeout;
                    int left;
                    try
                    {
                        socket.Send(msg);
                    }
                    catch (SocketException)
                    {
                        continue;
                    }
                    while ((left = deadline - Environment.TickCount) > 0)
                    {
                        int length;
                        try
                        {
                            socket.ReceiveTimeout = left;
                            length = socket.Receive(buffer);
                        }
                        catch (SocketException)
                        {
                            break;
                        }
                        try
                        {
                            SnmpPacket reply = accept(buffer, length);
                            if (reply != null)
                            {
                                return reply;
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            throw new TimeoutException("No response received from SNMP agent.");
        }
    }
}
