/*
 * Runs a background thread that listens for SNMP traps on a UDP port, decodes version 1, 2 and 3
 * packets, and keeps only cold start, warm start, link down and link up traps. Accepted traps go
 * into a lock-guarded queue, and then the ITrapListener callback is invoked; consumers drain the
 * queue with GetData. Stop ends the loop by clearing isRun, which the thread notices because
 * receives time out. For version 3 the callback also supplies per-sender credentials, looked up by
 * source IP before the packet is decoded.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using SnmpSharpNet;
using System.Collections;

namespace APManagerApSytemex
{
    public enum SNMP_RESULT
    {
        INI,
        SUCCESS,
        ERROR,
        NO_RESPONSE
    };
    public enum TRAP_TYPE
    {
        UNDEFINED,
        COLD_START,
        WARM_START,
        LINK_DOWN,
        LINK_UP
    }

    public static class TRAP_TYPEExt
    {
        /// <summary>
        /// Indexed by the enum's integer value, so the entries must stay in the same order as the
        /// TRAP_TYPE members.
        /// </summary>
        static string[] texts = { "Undefined", "Cold Start", "Warm Start", "Link Down", "Link Up" };
        public static string ToText(this TRAP_TYPE t)
        {
          return texts[(int)t];
        }
    }
    /// <summary>
    /// One decoded trap: sender address, trap kind, and the integer value of its single variable
    /// binding, or 0 for cold and warm starts in version 2 and 3 packets.
    /// </summary>
    public struct TrapData
    {
        public IPAddress ip;
        public TRAP_TYPE trapType;
        public int status;
    };

    public class TrapListener
    {
        private int port;

        /// <summary>
        /// Receive timeout in milliseconds; it bounds how long the loop blocks before rechecking
        /// isRun, and so how long Stop waits in Join.
        /// </summary>
        private static int RECEIVE_TIMEOUT = 100;
        /// <summary>
        /// Datagrams of this many bytes or fewer are dropped without decoding.
        /// </summary>
        private static int SNMP_TRAP_HEADER_SIZE = 70;

        /// <summary>
        /// Shared between the receiver thread, which enqueues, and GetData callers, which dequeue;
        /// both sides take bufLock.
        /// </summary>
        Queue<TrapData> buffer = new Queue<TrapData>();
        object bufLock = new object();

        private bool isRun;
        private Thread receiver;
        private ITrapListener notify;

        public TrapListener(ITrapListener notify)
        {
            this.notify = notify;
        }

        /// <summary>
        /// Does nothing while already running, so a second call cannot change the port or start a
        /// second thread.
        /// </summary>
        public void Start(int port)
        {
            if (isRun == false)
            {
                this.port = port;
                isRun = true;
                receiver = new Thread(this.UdpReceiveThread);
                receiver.Start();
            }
        }

        /// <summary>
        /// Clears the flag and blocks in Join until the loop notices, after its current receive
        /// returns or times out; traps already queued stay available to GetData.
        /// </summary>
        public void Stop()
        {
            if (isRun == true)
            {
                isRun = false;
                receiver.Join();
                receiver = null;
            }
        }

        /// <summary>
        /// Moves the oldest queued trap into data and returns true; with an empty queue it returns
        /// false and leaves data untouched.
        /// </summary>
        public bool GetData(ref TrapData data)
        {
            bool ret = false;

            lock (bufLock)
            {
                if (buffer.Count > 0)
                {
                    data = buffer.Dequeue();
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// Exact string match against the SytemexOid constants; any other OID maps to UNDEFINED,
        /// which ReceiveTrap treats as a trap to discard.
        /// </summary>
        private TRAP_TYPE GetTrapType(String oid)
        {
            TRAP_TYPE ret = TRAP_TYPE.UNDEFINED;

            switch (oid)
            {
                case SytemexOid.TRAP_COLDSTART:
                    ret = TRAP_TYPE.COLD_START; break;
                case SytemexOid.TRAP_WARMSTART:
                    ret = TRAP_TYPE.WARM_START; break;
                case SytemexOid.TRAP_LINKDOWN:
                    ret = TRAP_TYPE.LINK_DOWN; break;
                case SytemexOid.TRAP_LINKUP:
                    ret = TRAP_TYPE.LINK_UP; break;
                default:
                    break;
            }

            return ret;
        }

        /// <summary>
        /// Picks a decoder by the packet's protocol version. It fills trap only when the packet
        /// carries exactly one variable binding and a recognised trap OID: for version 1 that OID
        /// is the binding's own, and for versions 2 and 3 it is the PDU's trap object ID. It
        /// returns false for other versions, PDU types or trap kinds.
        /// </summary>
        private bool ReceiveTrap(byte[] indata, int inlen, ref TrapData trap)
        {
            bool ret = false;

            if (inlen > 0)
            {
                int version;

                version = SnmpPacket.GetProtocolVersion(indata, inlen);

                if (version == (int)SnmpVersion.Ver1)
                {
                    SnmpV1TrapPacket inpkt = new SnmpV1TrapPacket();
                    inpkt.decode(indata, inlen);
                    if (inpkt.Pdu.VbList.Count == 1)
                    {
                        trap.trapType = GetTrapType(inpkt.Pdu.VbList[0].Oid.ToString());
                        if (trap.trapType != TRAP_TYPE.UNDEFINED)
                        {
                            // A non-numeric value makes Convert.ToInt32 throw; the exception
                            // reaches UdpReceiveThread, which logs it and drops the trap.
                            trap.status = Convert.ToInt32(inpkt.Pdu.VbList[0].Value.ToString());
                            ret = true;
                        }
                    }
                }
                else if (version == (int)SnmpVersion.Ver2)
                {
                    SnmpV2Packet inpkt = new SnmpV2Packet();
                    inpkt.decode(indata, inlen);
                    if (inpkt.Pdu.Type == PduType.V2Trap && inpkt.Pdu.VbList.Count == 1)
                    {
                        trap.trapType = GetTrapType(inpkt.Pdu.TrapObjectID.ToString());
                        if (trap.trapType != TRAP_TYPE.UNDEFINED)
                        {
                            // cold start, warm startは、status取得しない
                            if (trap.trapType == TRAP_TYPE.COLD_START || trap.trapType == TRAP_TYPE.WARM_START)
                                trap.status = 0;
                            else
                                trap.status = Convert.ToInt32(inpkt.Pdu.VbList[0].Value.ToString());
                            ret = true;
                        }
                    }
                }
                else if (version == (int)SnmpVersion.Ver3)
                {
                    SnmpV3Packet inpkt = new SnmpV3Packet();
                    // Reads the security parameters from the raw bytes first, so the user name and
                    // secrets can be set on USM before the full decode.
                    inpkt.GetUSM(indata, inlen);
                    // Without a callback no credentials can be obtained, so version 3 traps are
                    // not accepted.
                    if (notify != null)
                    {
                        try
                        {
                            SnmpVersionParameter peerParam = notify.V3TrapGetPeer(trap.ip.ToString());
                            switch (peerParam.OptionType)
                            {
                                case SnmpVersionParameter.Option.NOAUTHNOPRIV:
                                    inpkt.USM.SecurityName.Set(peerParam.UserName);
                                    inpkt.USM.Authentication = AuthenticationDigests.None;
                                    inpkt.USM.Privacy = PrivacyProtocols.None;
                                    break;
                                case SnmpVersionParameter.Option.AUTHNOPRIV:
                                    inpkt.USM.SecurityName.Set(peerParam.UserName);
                                    inpkt.USM.AuthenticationSecret.Set(peerParam.Password);
                                    // Any authentication type other than MD5 selects SHA1.
                                    inpkt.USM.Authentication = (peerParam.AuthenticationType == SnmpVersionParameter.Authentication.MD5 ) ? AuthenticationDigests.MD5 : AuthenticationDigests.SHA1;
                                    inpkt.USM.Privacy = PrivacyProtocols.None;
                                    break;
                                case SnmpVersionParameter.Option.AUTHPRIV:
                                    inpkt.USM.SecurityName.Set(peerParam.UserName);
                                    inpkt.USM.AuthenticationSecret.Set(peerParam.Password);
                                    inpkt.USM.Authentication = (peerParam.AuthenticationType == SnmpVersionParameter.Authentication.MD5 ) ? AuthenticationDigests.MD5 : AuthenticationDigests.SHA1;
                                    inpkt.USM.Privacy = peerParam.PrivacyProtocol;
                                    inpkt.USM.PrivacySecret.Set(peerParam.PreSharedKey);
                                    break;
                                default: break;
                            }

                            inpkt.decode(indata, inlen);
                            if (inpkt.Pdu.Type == PduType.V2Trap && inpkt.Pdu.VbList.Count == 1)
                            {
                                trap.trapType = GetTrapType(inpkt.Pdu.TrapObjectID.ToString());
                                if (trap.trapType != TRAP_TYPE.UNDEFINED)
                                {
                                    // cold start, warm startは、status取得しない
                                    if (trap.trapType == TRAP_TYPE.COLD_START || trap.trapType == TRAP_TYPE.WARM_START)
                                        trap.status = 0;
                                    else
                                        trap.status = Convert.ToInt32(inpkt.Pdu.VbList[0].Value.ToString());
                                    ret = true;
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            Console.WriteLine(e.Message);
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Owns the socket for the thread's lifetime. A SocketException from binding the port is
        /// caught at the outer level and only clears isRun, so a failed bind ends the thread
        /// without reporting an error, and a later Stop does nothing.
        /// </summary>
        private void UdpReceiveThread()
        {
            try
            {
                using (UdpClient receivingUdpClient = new UdpClient(port))
                {
                    receivingUdpClient.Client.ReceiveTimeout = RECEIVE_TIMEOUT;
                    IPEndPoint RemoteIpEndPoint = new IPEndPoint(IPAddress.Any, 0);

                    while (isRun == true)
                    {
                        Byte[] receiveBytes;

                        try
                        {
                            // Timeouts surface as SocketException; continuing loops back to the
                            // isRun check, which is what lets Stop end the thread.
                            receiveBytes = receivingUdpClient.Receive(ref RemoteIpEndPoint);
                        }
                        catch (SocketException)
                        {
                            continue;
                        }

                        if (receiveBytes.Length > SNMP_TRAP_HEADER_SIZE)
                        {
                            TrapData trap = new TrapData();
                            // Set before decoding because the version 3 path looks up credentials
                            // by this address.
                            trap.ip = RemoteIpEndPoint.Address;

                            bool received;
                            try
                            {
                                // Any exception from decoding is contained here, so one bad packet
                                // does not end the receive loop.
                                received = ReceiveTrap(receiveBytes, receiveBytes.Length, ref trap);
                            }
                            catch (Exception e)
                            {
                                Console.WriteLine(e.Message);
                                received = false;
                            }

                            if (received)
                            {
                                lock (bufLock)
                                {
                                    buffer.Enqueue(trap);
                                }
                                // Called outside the lock so the listener can call GetData from
                                // within the callback. Without a listener the trap only waits in
                                // the queue.
                                if (notify != null)
                                {
                                    notify.TrapReceiveComplete();
                                }
                            }
                        }
                    }
                }
            }
            catch (SocketException)
            {
                isRun = false;
            }
        }
    }
}
