// Stand-in for the SnmpSharpNet library (SNMP client the SNMP part is written against; no
// registry here serves it): v1, v2c and v3 messages, agent parameters and the user-based
// security model (RFC 3414 keys and HMAC-96 authentication; DES-CBC, 3DES-EDE per
// draft-reeder-snmpv3-usm-3desede and AES-CFB per RFC 3826 privacy). Only the members the SNMP
// part calls, plus what encoding and decoding need.
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;

namespace SnmpSharpNet
{
    /// <summary>Values are the msgVersion numbers on the wire.</summary>
    public enum SnmpVersion
    {
        Ver1 = 0,
        Ver2 = 1,
        Ver3 = 3,
    }

    public enum AuthenticationDigests
    {
        None,
        MD5,
        SHA1,
    }

    public enum PrivacyProtocols
    {
        None,
        DES,
        TripleDES,
        AES128,
        AES192,
        AES256,
    }

    /// <summary>Community-based (v1/v2c) request parameters; the version defaults to v1.</summary>
    public class AgentParameters
    {
        internal OctetString Community;

        public AgentParameters(OctetString community) : this(SnmpVersion.Ver1, community)
        {
        }

        public AgentParameters(SnmpVersion version, OctetString community)
        {
            Version = version;
            Community = community;
        }

        public SnmpVersion Version { get; set; }
    }

    /// <summary>
    /// A user's USM settings together with the authoritative engine's id, boots and time as a
    /// message carries them.
    /// </summary>
    public class UserSecurityModel
    {
        public OctetString SecurityName { get; private set; } = new OctetString("");
        public OctetString AuthenticationSecret { get; private set; } = new OctetString("");
        public OctetString PrivacySecret { get; private set; } = new OctetString("");
        public AuthenticationDigests Authentication { get; set; }
        public PrivacyProtocols Privacy { get; set; }

        internal byte[] EngineId = new byte[0];
        internal int EngineBoots;
        internal int EngineTime;
    }

    /// <summary>
    /// v3 request parameters: the user's settings and what Discovery (or a report from the
    /// agent) learnt of its engine.
    /// </summary>
    public class SecureAgentParameters : UserSecurityModel
    {
        int timeTaken;

        internal void SetEngine(UserSecurityModel from)
        {
            EngineId = from.EngineId;
            EngineBoots = from.EngineBoots;
            EngineTime = from.EngineTime;
            timeTaken = Environment.TickCount;
        }

        /// <summary>The agent's engine time now, counted on from when it was learnt.</summary>
        internal int EngineTimeNow
        {
            get { return EngineTime + (Environment.TickCount - timeTaken) / 1000; }
        }
    }

    public abstract class SnmpPacket
    {
        public Pdu Pdu { get; protected set; }

        /// <summary>The version field of a message: 0 (v1), 1 (v2c) or 3 (v3).</summary>
        public static int GetProtocolVersion(byte[] data, int length)
        {
            return (int)new BerReader(data, 0, length).Enter(AsnType.SEQUENCE).ReadInt();
        }

        internal static byte[] EncodeCommunity(SnmpVersion version, OctetString community, Pdu pdu)
        {
            return Ber.Tlv(AsnType.SEQUENCE, Ber.Int((int)version), community.Encode(), pdu.Encode());
        }

        /// <summary>Decodes a v1/v2c message of the given version into Pdu.</summary>
        protected void DecodeCommunity(byte[] data, int length, SnmpVersion version)
        {
            BerReader r = new BerReader(data, 0, length).Enter(AsnType.SEQUENCE);
            if (r.ReadInt() != (int)version)
            {
                throw new InvalidDataException("Wrong SNMP version.");
            }
            r.ReadOctets();
            Pdu = Pdu.Decode(r);
        }
    }

    public class SnmpV1Packet : SnmpPacket
    {
        public void decode(byte[] data, int length)
        {
            DecodeCommunity(data, length, SnmpVersion.Ver1);
        }
    }

    public class SnmpV1TrapPacket : SnmpPacket
    {
        public void decode(byte[] data, int length)
        {
            DecodeCommunity(data, length, SnmpVersion.Ver1);
            if (Pdu.Type != PduType.Trap)
            {
                throw new InvalidDataException("Not a v1 trap.");
            }
        }
    }

    public class SnmpV2Packet : SnmpPacket
    {
        public void decode(byte[] data, int length)
        {
            DecodeCommunity(data, length, SnmpVersion.Ver2);
        }
    }

    public class SnmpV3Packet : SnmpPacket
    {
        const int AuthLength = 12;
        static long msgIds = new Random().Next();

        internal int MsgId;
        byte[] userName = new byte[0];

        public UserSecurityModel USM { get; private set; } = new UserSecurityModel();

        public SnmpV3Packet()
        {
        }

        internal SnmpV3Packet(UserSecurityModel keys)
        {
            USM.SecurityName.Set(keys.SecurityName.ToString());
            USM.AuthenticationSecret.Set(keys.AuthenticationSecret.ToString());
            USM.PrivacySecret.Set(keys.PrivacySecret.ToString());
            USM.Authentication = keys.Authentication;
            USM.Privacy = keys.Privacy;
        }

        /// <summary>
        /// Reads the message header and security parameters (engine id, boots, time, user) into
        /// USM without checking or decrypting anything.
        /// </summary>
        public void GetUSM(byte[] data, int length)
        {
            Parse(data, length, false);
            USM.SecurityName.Set(System.Text.Encoding.UTF8.GetString(userName));
        }

        /// <summary>
        /// Decodes the message with the user settings in USM: the user name must match, the
        /// digest must be right when the message is authenticated (only reports may come
        /// without for a user with authentication) and the scoped PDU is decrypted when it is
        /// private. Throws when any of that fails.
        /// </summary>
        public void decode(byte[] data, int length)
        {
            Parse(data, length, true);
        }

        internal static int NextMsgId()
        {
            return (int)(Interlocked.Increment(ref msgIds) & 0x7FFFFFFF);
        }

        /// <summary>
        /// Encodes pdu for the engine in p at the security level p's settings give; reportable
        /// is set, as for every request. A discovery probe carries no engine id, user or
        /// security.
        /// </summary>
        internal static byte[] Encode(Pdu pdu, SecureAgentParameters p, int msgId, bool discovery)
        {
            bool auth = !discovery && p.Authentication != AuthenticationDigests.None;
            bool priv = auth && p.Privacy != PrivacyProtocols.None;
            byte flags = (byte)((auth ? 1 : 0) | (priv ? 2 : 0) | 4);
            int boots = discovery ? 0 : p.EngineBoots;
            int time = discovery ? 0 : p.EngineTimeNow;
            byte[] user = discovery ? new byte[0] : p.SecurityName.ToArray();
            byte[] engineId = discovery ? new byte[0] : p.EngineId;

            byte[] scoped = Ber.Tlv(AsnType.SEQUENCE, Ber.Octets(engineId), Ber.Octets(new byte[0]), pdu.Encode());
            byte[] privParams = new byte[0];
            byte[] msgData = scoped;
            if (priv)
            {
                byte[] key = Usm.PrivKey(p.Privacy, p.Authentication, p.PrivacySecret.ToArray(), engineId);
                msgData = Ber.Octets(Usm.Encrypt(p.Privacy, key, boots, time, scoped, out privParams));
            }
            byte[][] usmParts =
            {
                Ber.Octets(engineId), Ber.Int(boots), Ber.Int(time), Ber.Octets(user),
                Ber.Octets(new byte[auth ? AuthLength : 0]), Ber.Octets(privParams),
            };
            byte[] usm = Ber.Tlv(AsnType.SEQUENCE, usmParts);
            byte[] version = Ber.Int(3);
            byte[] global = Ber.Tlv(AsnType.SEQUENCE, Ber.Int(msgId), Ber.Int(65507), Ber.Octets(new[] { flags }), Ber.Int(3));
            byte[] security = Ber.Octets(usm);
            byte[] msg = Ber.Tlv(AsnType.SEQUENCE, version, global, security, msgData);
            if (auth)
            {
                // The digest goes into the zeroed authentication parameters, found by adding up
                // the sizes of everything in front of them.
                int at = msg.Length - (version.Length + global.Length + security.Length + msgData.Length)
                    + version.Length + global.Length + (security.Length - usm.Length)
                    + (usm.Length - usmParts.Sum(x => x.Length)) + usmParts.Take(4).Sum(x => x.Length) + 2;
                byte[] key = Usm.LocalKey(p.Authentication, p.AuthenticationSecret.ToArray(), engineId);
                Array.Copy(Usm.Hmac96(p.Authentication, key, msg), 0, msg, at, AuthLength);
            }
            return msg;
        }

        void Parse(byte[] data, int length, bool full)
        {
            BerReader top = new BerReader(data, 0, length).Enter(AsnType.SEQUENCE);
            if (top.ReadInt() != 3)
            {
                throw new InvalidDataException("Not an SNMPv3 message.");
            }
            BerReader global = top.Enter(AsnType.SEQUENCE);
            MsgId = (int)global.ReadInt();
            global.ReadInt();
            byte[] flags = global.ReadOctets();
            if (flags.Length != 1 || global.ReadInt() != 3)
            {
                throw new InvalidDataException("Not a USM message.");
            }
            BerReader usm = top.Enter(AsnType.OCTETSTRING).Enter(AsnType.SEQUENCE);
            USM.EngineId = usm.ReadOctets();
            USM.EngineBoots = (int)usm.ReadInt();
            USM.EngineTime = (int)usm.ReadInt();
            userName = usm.ReadOctets();
            usm.Next(out int authAt, out int authLength);
            byte[] privParams = usm.ReadOctets();
            if (!full)
            {
                return;
            }

            if (!userName.SequenceEqual(USM.SecurityName.ToArray()))
            {
                throw new InvalidDataException("Unknown user name.");
            }
            if ((flags[0] & 1) != 0)
            {
                if (USM.Authentication == AuthenticationDigests.None || authLength != AuthLength)
                {
                    throw new InvalidDataException("Authentication not set up for this message.");
                }
                byte[] copy = new byte[length];
                Array.Copy(data, copy, length);
                Array.Clear(copy, authAt, AuthLength);
                byte[] key = Usm.LocalKey(USM.Authentication, USM.AuthenticationSecret.ToArray(), USM.EngineId);
                if (!Usm.Hmac96(USM.Authentication, key, copy).SequenceEqual(data.Skip(authAt).Take(AuthLength)))
                {
                    throw new InvalidDataException("Wrong digest.");
                }
            }
            BerReader scoped;
            if ((flags[0] & 2) != 0)
            {
                if (USM.Privacy == PrivacyProtocols.None || (flags[0] & 1) == 0)
                {
                    throw new InvalidDataException("Privacy not set up for this message.");
                }
                byte[] key = Usm.PrivKey(USM.Privacy, USM.Authentication, USM.PrivacySecret.ToArray(), USM.EngineId);
                byte[] plain = Usm.Decrypt(USM.Privacy, key, USM.EngineBoots, USM.EngineTime, privParams, top.ReadOctets());
                scoped = new BerReader(plain, 0, plain.Length).Enter(AsnType.SEQUENCE);
            }
            else
            {
                scoped = top.Enter(AsnType.SEQUENCE);
            }
            scoped.ReadOctets();
            scoped.ReadOctets();
            Pdu = Pdu.Decode(scoped);
            if ((flags[0] & 1) == 0 && USM.Authentication != AuthenticationDigests.None && Pdu.Type != PduType.Report)
            {
                throw new InvalidDataException("Unauthenticated message for a user with authentication.");
            }
        }
    }

    /// <summary>USM keys (RFC 3414 password to key and localization), HMAC-96 and privacy.</summary>
    internal static class Usm
    {
        static long salt = new Random().Next();

        static HashAlgorithm Hash(AuthenticationDigests alg)
        {
            return alg == AuthenticationDigests.MD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create();
        }

        /// <summary>Ku: the hash of a megabyte of the password repeated.</summary>
        static byte[] PasswordToKey(AuthenticationDigests alg, byte[] password)
        {
            if (password.Length == 0)
            {
                throw new ArgumentException("Empty USM secret.");
            }
            using (HashAlgorithm h = Hash(alg))
            {
                byte[] block = new byte[64];
                int at = 0;
                for (int count = 0; count < 1048576; count += 64)
                {
                    for (int i = 0; i < 64; i++)
                    {
                        block[i] = password[at++ % password.Length];
                    }
                    h.TransformBlock(block, 0, 64, null, 0);
                }
                h.TransformFinalBlock(block, 0, 0);
                return h.Hash;
            }
        }

        static byte[] Localize(AuthenticationDigests alg, byte[] ku, byte[] engineId)
        {
            using (HashAlgorithm h = Hash(alg))
            {
                return h.ComputeHash(ku.Concat(engineId).Concat(ku).ToArray());
            }
        }

        internal static byte[] LocalKey(AuthenticationDigests alg, byte[] password, byte[] engineId)
        {
            return Localize(alg, PasswordToKey(alg, password), engineId);
        }

        internal static byte[] Hmac96(AuthenticationDigests alg, byte[] key, byte[] msg)
        {
            using (HMAC h = alg == AuthenticationDigests.MD5 ? (HMAC)new HMACMD5(key) : new HMACSHA1(key))
            {
                return h.ComputeHash(msg).Take(12).ToArray();
            }
        }

        /// <summary>
        /// The localized privacy key, extended when the cipher needs more than the hash gives:
        /// 3DES as draft-reeder (append the localized key of the key so far), AES-192/256 as
        /// draft-blumenthal (append the hash of the key so far).
        /// </summary>
        internal static byte[] PrivKey(PrivacyProtocols priv, AuthenticationDigests alg, byte[] password, byte[] engineId)
        {
            int need = priv == PrivacyProtocols.TripleDES || priv == PrivacyProtocols.AES256 ? 32 : priv == PrivacyProtocols.AES192 ? 24 : 16;
            byte[] key = LocalKey(alg, password, engineId);
            while (key.Length < need)
            {
                byte[] more;
                if (priv == PrivacyProtocols.TripleDES)
                {
                    more = LocalKey(alg, key, engineId);
                }
                else
                {
                    using (HashAlgorithm h = Hash(alg))
                    {
                        more = h.ComputeHash(key);
                    }
                }
                key = key.Concat(more).ToArray();
            }
            return key.Take(need).ToArray();
        }

        static byte[] Int32Bytes(long v)
        {
            return new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v };
        }

        internal static byte[] Encrypt(PrivacyProtocols priv, byte[] key, int boots, int time, byte[] plain, out byte[] privParams)
        {
            long n = Interlocked.Increment(ref salt);
            if (priv == PrivacyProtocols.DES || priv == PrivacyProtocols.TripleDES)
            {
                // salt: engine boots and a local counter; padded to whole 8-byte blocks
                privParams = Int32Bytes(boots).Concat(Int32Bytes(n)).ToArray();
                byte[] padded = new byte[(plain.Length + 7) / 8 * 8];
                Array.Copy(plain, padded, plain.Length);
                return Cbc(priv, key, privParams, padded, true);
            }
            privParams = Int32Bytes(n >> 32).Concat(Int32Bytes(n)).ToArray();
            return Cfb(key, boots, time, privParams, plain, true);
        }

        internal static byte[] Decrypt(PrivacyProtocols priv, byte[] key, int boots, int time, byte[] privParams, byte[] cipher)
        {
            if (privParams.Length != 8)
            {
                throw new InvalidDataException("Bad privacy parameters.");
            }
            if (priv == PrivacyProtocols.DES || priv == PrivacyProtocols.TripleDES)
            {
                if (cipher.Length % 8 != 0)
                {
                    throw new InvalidDataException("Bad DES ciphertext length.");
                }
                return Cbc(priv, key, privParams, cipher, false);
            }
            return Cfb(key, boots, time, privParams, cipher, false);
        }

        /// <summary>DES-CBC / 3DES-EDE-CBC: the key's last 8 bytes XOR the salt give the IV.</summary>
        static byte[] Cbc(PrivacyProtocols priv, byte[] key, byte[] saltBytes, byte[] input, bool encrypt)
        {
            int keyLength = priv == PrivacyProtocols.DES ? 8 : 24;
            byte[] iv = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                iv[i] = (byte)(key[keyLength + i] ^ saltBytes[i]);
            }
            using (SymmetricAlgorithm c = priv == PrivacyProtocols.DES ? (SymmetricAlgorithm)DES.Create() : TripleDES.Create())
            {
                c.Mode = CipherMode.CBC;
                c.Padding = PaddingMode.None;
                c.Key = key.Take(keyLength).ToArray();
                c.IV = iv;
                using (ICryptoTransform t = encrypt ? c.CreateEncryptor() : c.CreateDecryptor())
                {
                    return t.TransformFinalBlock(input, 0, input.Length);
                }
            }
        }

        /// <summary>AES-CFB128: IV is boots, time and the salt; keystream from AES-ECB.</summary>
        static byte[] Cfb(byte[] key, int boots, int time, byte[] saltBytes, byte[] input, bool encrypt)
        {
            byte[] feedback = Int32Bytes(boots).Concat(Int32Bytes(time)).Concat(saltBytes).ToArray();
            byte[] output = new byte[input.Length];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                aes.Key = key;
                using (ICryptoTransform ecb = aes.CreateEncryptor())
                {
                    byte[] stream = new byte[16];
                    for (int at = 0; at < input.Length; at += 16)
                    {
                        ecb.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, input.Length - at);
                        for (int i = 0; i < n; i++)
                        {
                            output[at + i] = (byte)(input[at + i] ^ stream[i]);
                        }
                        Array.Copy(encrypt ? output : input, at, feedback, 0, n);
                    }
                }
            }
            return output;
        }
    }
}
