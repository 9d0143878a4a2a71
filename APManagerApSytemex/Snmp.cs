/*
 * Performs SNMP GETs and subtree walks against an agent given by an IP string, and holds the
 * settings that choose between community-based v2c and SNMPv3 user security. Each request method
 * turns the optional SnmpVersionParameter into one of two things. Left null, it defaults to v1/v2c
 * and becomes AgentParameters carrying the community string. Otherwise it becomes
 * SecureAgentParameters, filled first by discovery and then by SetSecretParameter. Every UdpTarget
 * is built on the port held by the shared Instance. Failures surface as TimeoutException when no
 * reply arrives and FormatException when the reply carries a nonzero error status.
 */
using System;
using System.Collections.Generic;
using SnmpSharpNet;
using System.Net;

namespace APManagerApSytemex
{
    /// <summary>
    /// The port is the only instance state. Every request method is static and reads the port
    /// through Instance, so one setting applies to all callers.
    /// </summary>
    public class Snmp
    {
        /// <summary>
        /// Created once at type initialization and never replaced.
        /// </summary>
        static private Snmp _instance = new Snmp();
        static public Snmp Instance { get { return _instance; } }

        /// <summary>
        /// 161 is the standard SNMP agent port. The setter is private, so Test is the only way to
        /// change it.
        /// </summary>
        public int Port { get; private set; } = 161;

        /// <summary>
        /// Moves the shared port to 1161 for every later request from any caller. Nothing here
        /// switches it back.
        /// </summary>
        public void Test()
        {
            Port = 1161;
        }

        /// <summary>
        /// Copies user name, secrets and protocols from sp onto param according to sp.OptionType.
        /// For Option.NONE (v1/v2c) no case matches and param is left untouched. It must run after
        /// Discovery on the same param, so the request carries both the discovered engine values
        /// and these credentials.
        /// </summary>
        public static void SetSecretParameter( SnmpVersionParameter sp ,ref SecureAgentParameters param)
        {
            switch (sp.OptionType)
            {
                // Reached for v3 whenever AuthenticationType is NONE, even if an EncryptionType is
                // set; that encryption choice is dropped here.
                case SnmpVersionParameter.Option.NOAUTHNOPRIV:
                    param.SecurityName.Set(sp.UserName);
                    param.Authentication = AuthenticationDigests.None;
                    param.Privacy = PrivacyProtocols.None;
                    break;
                case SnmpVersionParameter.Option.AUTHNOPRIV:
                    param.SecurityName.Set(sp.UserName);
                    param.AuthenticationSecret.Set(sp.Password);
                    // Any value other than MD5 maps to SHA1. Only SHA or MD5 reach this point,
                    // because OptionType returns NOAUTHNOPRIV when authentication is NONE.
                    param.Authentication = (sp.AuthenticationType == SnmpVersionParameter.Authentication.MD5) ? AuthenticationDigests.MD5 : AuthenticationDigests.SHA1;
                    param.Privacy = PrivacyProtocols.None;
                    break;
                case SnmpVersionParameter.Option.AUTHPRIV:
                    param.SecurityName.Set(sp.UserName);
                    param.AuthenticationSecret.Set(sp.Password);
                    param.Authentication = (sp.AuthenticationType == SnmpVersionParameter.Authentication.MD5) ? AuthenticationDigests.MD5 : AuthenticationDigests.SHA1;
                    // OptionType gives AUTHPRIV only when EncryptionType is not NONE, so each
                    // defined value that can arrive here has a case.
                    switch (sp.EncryptionType)
                    {
                        case SnmpVersionParameter.Encryption.DES:
                            param.Privacy = PrivacyProtocols.DES;
                            break;
                        case SnmpVersionParameter.Encryption.TripleDES:
                            param.Privacy = PrivacyProtocols.TripleDES;
                            break;
                        case SnmpVersionParameter.Encryption.AES128:
                            param.Privacy = PrivacyProtocols.AES128;
                            break;
                        case SnmpVersionParameter.Encryption.AES192:
                            param.Privacy = PrivacyProtocols.AES192;
                            break;
                        case SnmpVersionParameter.Encryption.AES256:
                            param.Privacy = PrivacyProtocols.AES256;
                            break;
                    }
                    // The privacy key comes from PreSharedKey, while the authentication key above
                    // comes from Password.
                    param.PrivacySecret.Set(sp.PreSharedKey);
                    break;
            }
        }

        /// <summary>
        /// Fetches one OID and returns the first varbind of the reply. It throws TimeoutException
        /// when no reply comes back within timeout and retry, and FormatException when the agent
        /// reports a nonzero error status. retry is passed to every target here, unlike the walk
        /// methods, which always use 1.
        /// </summary>
        public static SnmpSharpNet.Vb GetRequest(string oid, string ipAddressString,int timeout,string communityName,int retry = 1,SnmpVersionParameter sp = null)
        {

            IpAddress ip = new IpAddress(ipAddressString);
            if (sp == null)
            {
                sp = new SnmpVersionParameter();
            }
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                AgentParameters param = new AgentParameters(new OctetString(communityName));
                // The V1V2C choice always sends v2c packets, which is why the reply is cast to
                // SnmpV2Packet.
                param.Version = SnmpVersion.Ver2;
                using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip,Instance.Port,timeout,retry))
                {
                    Pdu pdu = new Pdu(PduType.Get);
                    pdu.VbList.Add(oid);
                    SnmpV2Packet response = (SnmpV2Packet)target.Request(pdu, param);
                    if (response != null)
                    {
                        if (response.Pdu.ErrorStatus != 0)
                        {
                            throw new System.FormatException();
                        }
                    }
                    else
                    {
                        throw new System.TimeoutException();
                    }
                    // In v2c an absent object normally comes back with status 0 and an exception
                    // value such as noSuchObject in place of data, so callers need to check the
                    // value type.
                    return response.Pdu.VbList[0];
                }
            }
            else
            {
                // The v3 path uses two targets. The first one only runs discovery into param; the
                // request goes through a second one opened while the first is still in scope.
                SecureAgentParameters param = new SecureAgentParameters();
                using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip,Instance.Port,timeout,retry))
                {
                    // Set SNMPv3 security parameters
                    target.Discovery(param);
                    // Credentials are applied after discovery so they are added on top of the
                    // engine values discovery wrote into param.
                    SetSecretParameter(sp,ref param);
                    // Create Request Pdu
                    using (UdpTarget target2 = new UdpTarget((System.Net.IPAddress)ip,Instance.Port,timeout,retry))
                    {
                        Pdu pdu = new Pdu(PduType.Get);
                        pdu.VbList.Add(oid);

                        SnmpV3Packet response = (SnmpV3Packet)target2.Request(pdu, param);
                        if (response != null)
                        {
                            if (response.Pdu.ErrorStatus != 0)
                            {
                                throw new System.FormatException();
                            }
                        }
                        else
                        {
                            throw new System.TimeoutException();
                        }
                        return response.Pdu.VbList[0];
                    }
                }
            }
        }

        /// <summary>
        /// Walks the subtree under oid with one-repetition GetBulk requests and collects varbinds
        /// until one of three things happens: a reply leaves the subtree, an agent reports
        /// endOfMibView, or an OID contains any string in suspend. A suspended or out-of-subtree
        /// varbind ends the walk without being added, so the result holds only what came before it.
        /// </summary>
        public static List<SnmpSharpNet.Vb> SuspendingBulkGet(string oid, string ipAddressString, int timeout, string communityName, string[] suspend, SnmpVersionParameter sp = null )
        {
            List<Vb> tbl = new List<Vb>();
            IpAddress ip = new IpAddress(ipAddressString);
            if( sp == null ) {
                sp = new SnmpVersionParameter();
            }
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                AgentParameters param = new AgentParameters(new OctetString(communityName));
                param.Version = SnmpVersion.Ver2;
                // rootOid stays fixed as the subtree bound while nextOid moves on to each returned
                // OID.
                Oid nextOid = new Oid(oid);
                Oid rootOid = (Oid)nextOid.Clone();
                while (nextOid != null)
                {
                    // A new target is opened for every step with one retry, whatever the caller
                    // wants. The timeout applies to each step, not to the whole walk.
                    using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip, Instance.Port,timeout,1))
                    {
                        // With MaxRepetitions 1 and one varbind in the list, each reply normally
                        // holds just the next OID after nextOid.
                        Pdu pdu = NewBulkPdu(1);
                        pdu.VbList.Clear();
                        pdu.VbList.Add(nextOid);
                        SnmpV2Packet response = (SnmpV2Packet)target.Request(pdu, param);
                        if (response != null)
                        {
                            if (response.Pdu.ErrorStatus != 0)
                            {
                                throw new System.FormatException();
                            }
                            foreach (var res in response.Pdu.VbList)
                            {
                                if (rootOid.IsRootOf(res.Oid) == true)
                                {
                                    bool suspendFlag = false;
                                    // Matching is a plain substring test on the dotted OID text.
                                    // For example, pattern "2.1.10" stops the walk at
                                    // 1.3.6.1.2.1.2.2.1.10.3, but it would also match any other
                                    // OID whose text contains those characters. An empty suspend
                                    // array never stops the walk.
                                    foreach (string pattern in suspend)
                                    {
                                        if ( res.Oid.ToString().IndexOf(pattern) != -1) {
                                            suspendFlag = true;
                                            break;
                                        } 
                                    }
                                    if (suspendFlag == false )
                                    {
                                        tbl.Add(res);
                                        // The endOfMibView varbind is added to the result before
                                        // the walk stops, so the last entry may carry that marker
                                        // instead of data.
                                        if (res.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                        {
                                            nextOid = null;
                                        }
                                        else
                                        {
                                            nextOid = res.Oid;
                                        }
                                    }
                                    else
                                    {
                                        nextOid = null;
                                    }
                                }
                                else
                                {
                                    nextOid = null;
                                }
                            }
                        }
                        else
                        {
                            throw new System.TimeoutException();
                        }
                    }
                }
                return tbl;
            }
            else
            {
                SecureAgentParameters param = new SecureAgentParameters();
                // This target, on the configured port, only runs discovery. The engine values
                // discovery fills into param are reused by every request made through the later
                // targets.
                using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip, Instance.Port, timeout, 1))
                {
                    target.Discovery(param);
                    SetSecretParameter(sp, ref param);
                }
                Oid nextOid = new Oid(oid);
                Oid rootOid = (Oid)nextOid.Clone();
                // The v3 results are gathered here; the walk rules below are the same as in the
                // v2c branch.
                List<Vb> resultList = new List<Vb>();
                while (nextOid != null)
                {
                    using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip, Instance.Port, timeout, 1))
                    {
                        Pdu pdu = NewBulkPdu(1);
                        pdu.VbList.Clear();
                        pdu.VbList.Add(nextOid);
                        SnmpV3Packet response = (SnmpV3Packet)target.Request(pdu, param);
                        if (response != null)
                        {
                            if (response.Pdu.ErrorStatus != 0)
                            {
                                throw new System.FormatException();
                            }
                            // Same three stop conditions as the v2c loop: leaving the subtree, a
                            // suspend pattern match, or endOfMibView.
                            foreach (var res in response.Pdu.VbList)
                            {
                                if (rootOid.IsRootOf(res.Oid) == true)
                                {
                                    bool suspendFlag = false;
                                    foreach (string pattern in suspend)
                                    {
                                        if (res.Oid.ToString().IndexOf(pattern) != -1)
                                        {
                                            suspendFlag = true;
                                            break;
                                        }
                                    }
                                    if (suspendFlag == false)
                                    {
                                        resultList.Add(res);
                                        if (res.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                        {
                                            nextOid = null;
                                        }
                                        else
                                        {
                                            nextOid = res.Oid;
                                        }
                                    }
                                    else
                                    {
                                        nextOid = null;
                                    }
                                }
                                else
                                {
                                    nextOid = null;
                                }
                            }
                        }
                        else
                        {
                            throw new System.TimeoutException();
                        }
                    }
                }
                return resultList;
            }
        }

        /// <summary>
        /// NonRepeaters 0 makes every requested varbind repeat. With the single varbind the walks
        /// send, the agent returns up to maxRepetitions successors of it.
        /// </summary>
        static Pdu NewBulkPdu(int maxRepetitions)
        {
            return new Pdu(PduType.GetBulk) { NonRepeaters = 0, MaxRepetitions = maxRepetitions, };
        }

        /// <summary>
        /// Walks the subtree under oid like SuspendingBulkGet, but with no suspend patterns and
        /// five repetitions per request. This cuts the number of round trips. For example, a
        /// 12-entry subtree takes three replies: 5, 5, then 2 entries plus the first OID outside
        /// the subtree.
        /// </summary>
        public static List<Vb> BulkGet(string oid, string ipAddressString, int timeout, string communityName, SnmpVersionParameter sp = null)
        {
            List<Vb> tbl = new List<Vb>();
            IpAddress ip = new IpAddress(ipAddressString);
            if( sp == null ) {
                sp = new SnmpVersionParameter();
            }
            if (sp.VersionCode == SnmpVersionParameter.Version.V1V2C)
            {
                OctetString community = new OctetString(communityName);
                Oid nextOid = new Oid(oid);
                Oid rootOid = (Oid)nextOid.Clone();
                while (nextOid != null)
                {
                    using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip,Instance.Port,timeout,1))
                    {
                        Pdu pdu = NewBulkPdu(5);
                        // The parameters are rebuilt on each step from the same community string,
                        // so every request is identical apart from nextOid.
                        AgentParameters param = new AgentParameters(community);
                        param.Version = SnmpVersion.Ver2;
                        pdu.VbList.Clear();
                        pdu.VbList.Add(nextOid);
                        SnmpV2Packet response = (SnmpV2Packet)target.Request(pdu, param);
                        if (response != null)
                        {
                            if (response.Pdu.ErrorStatus != 0)
                            {
                                throw new System.FormatException();
                            }
                            // Every varbind in the reply is checked in order, and nextOid ends as
                            // whatever the last one set. A varbind still inside the subtree after
                            // one that set nextOid to null makes the walk continue from it.
                            foreach (var res in response.Pdu.VbList)
                            {
                                if (rootOid.IsRootOf(res.Oid) == true)
                                {
                                    tbl.Add(res);
                                    if (res.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                    {
                                        nextOid = null;
                                    }
                                    else
                                    {
                                        nextOid = res.Oid;
                                    }
                                }
                                else
                                {
                                    nextOid = null;
                                }
                            }
                        }
                        else
                        {
                            throw new System.TimeoutException();
                        }
                    }
                }
                return tbl;
            }
            else
            {
                // Discovery and credentials are set up once. The same param then serves every
                // step, each on a fresh target.
                SecureAgentParameters param = new SecureAgentParameters();
                using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip, Instance.Port, timeout, 1))
                {
                    target.Discovery(param);
                    SetSecretParameter(sp, ref param);
                }
                Oid nextOid = new Oid(oid);
                Oid rootOid = (Oid)nextOid.Clone();
                List<Vb> resultList = new List<Vb>();
                while (nextOid != null)
                {
                    using (UdpTarget target = new UdpTarget((System.Net.IPAddress)ip, Instance.Port, timeout, 1))
                    {
                        // Five repetitions, as in the v2c branch; the per-varbind handling below
                        // follows the same rules.
                        Pdu pdu = NewBulkPdu(5);

                        pdu.VbList.Clear();
                        pdu.VbList.Add(nextOid);
                        SnmpV3Packet response = (SnmpV3Packet)target.Request(pdu, param);
                        if (response != null)
                        {
                            if (response.Pdu.ErrorStatus != 0)
                            {
                                throw new System.FormatException();
                            }
                            foreach (var res in response.Pdu.VbList)
                            {
                                if (rootOid.IsRootOf(res.Oid) == true)
                                {
                                    resultList.Add(res);
                                    if (res.Value.Type == SnmpConstants.SMI_ENDOFMIBVIEW)
                                    {
                                        nextOid = null;
                                    }
                                    else
                                    {
                                        nextOid = res.Oid;
                                    }
                                }
                                else
                                {
                                    nextOid = null;
                                }
                            }
                        }
                        else
                        {
                            throw new System.TimeoutException();
                        }
                    }
                }
                return resultList;
            }
        }
    }

    /// <summary>
    /// DHCP settings for the LAN side. The constructor starts it disabled, with empty address
    /// bounds, a lease time of 1 and an empty station list.
    /// </summary>
    public class LanDhcpParameter
    {
        public LanDhcpParameter()
        {
            Enabled = ApItem.FunctionEnabled.DISABLED;
            DHCPStartAddress = string.Empty;
            DHCPEndAddress = string.Empty;
            DHCPLeaseTime = 1;
            StaIpList = new List<STAIPInformation>();
        }
        public ApItem.FunctionEnabled Enabled { get; set; }
        public string DHCPStartAddress { get; set; }
        public string DHCPEndAddress { get; set; }
        public int DHCPLeaseTime { get; set; }
        /// <summary>
        /// A public field rather than a property. The constructor initializes it, so it stays
        /// non-null unless a caller assigns null.
        /// </summary>
        public List<STAIPInformation> StaIpList;
    }
    /// <summary>
    /// User-chosen SNMP settings. OptionType derives the v3 security level, and SetSecretParameter
    /// consumes it to fill SecureAgentParameters.
    /// </summary>
    public class SnmpVersionParameter
    {
        /// <summary>
        /// Shows version, user and the two protocol labels; Password and PreSharedKey are not
        /// included.
        /// </summary>
        public override string ToString()
        {
            return String.Format("SnmpVersion {0} {1} {2} {3}", VersionString, UserName, AuthenticationTypeString, EncryptionTypeString);
        }

        public enum Option
        {
            NONE = 1,
            NOAUTHNOPRIV,
            AUTHNOPRIV,
            AUTHPRIV,
        }

        /// <summary>
        /// Derived from the version, authentication and encryption settings. For example, V3 with
        /// SHA and AES128 gives AUTHPRIV, V3 with SHA and NONE gives AUTHNOPRIV, and V3 with NONE
        /// and DES gives NOAUTHNOPRIV. Any V1V2C setting gives NONE regardless of the other fields.
        /// </summary>
        public Option OptionType
        {
            get
            {
                if (VersionCode == Version.V1V2C)
                {
                    return Option.NONE;
                }
                else if (AuthenticationType != Authentication.NONE)
                {
                    if (EncryptionType == Encryption.NONE)
                    {
                        return Option.AUTHNOPRIV;
                    }
                    else
                    {
                        return Option.AUTHPRIV;
                    }
                }
                return Option.NOAUTHNOPRIV;
            }
        }

        public enum Version
        {
            V1V2C = 1,
            V3
        }

        /// <summary>
        /// Any version other than V1V2C is reported as v3.
        /// </summary>
        public string VersionString
        {
            get
            {
                if (VersionCode != Version.V1V2C)
                {
                    return "v3";
                }
                return "v1/v2c";
            }
        }

        /// <summary>
        /// Defaults to v1/v2c with no authentication or encryption, so OptionType is NONE and the
        /// request methods use the community string.
        /// </summary>
        public SnmpVersionParameter()
        {
            VersionCode = Version.V1V2C;
            UserName = string.Empty;
            AuthenticationType = Authentication.NONE;
            EncryptionType = Encryption.NONE;
            PreSharedKey = string.Empty;
            Password = string.Empty;
        }
        /// <summary>
        /// Copies all six settings from src, replacing every current value; a null src throws.
        /// </summary>
        public void Copy(SnmpVersionParameter src)
        {
            VersionCode = src.VersionCode;
            UserName = src.UserName;
            AuthenticationType = src.AuthenticationType;
            EncryptionType = src.EncryptionType;
            PreSharedKey = src.PreSharedKey;
            Password = src.Password;
        }

        public Version VersionCode { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        /// <summary>
        /// Numbered from 1, with NONE last, so default(Authentication) is 0 and matches no member.
        /// </summary>
        public enum Authentication
        {
            SHA = 1,
            MD5,
            NONE
        }
        public Authentication AuthenticationType { get; set; }
        public string AuthenticationTypeString
        {
            get
            {
                switch (AuthenticationType)
                {
                    case Authentication.SHA:
                        return "SHA";
                    case Authentication.MD5:
                        return "MD5";
                    case Authentication.NONE:
                        // The label for NONE is a Japanese phrase meaning no authentication.
                        // Values outside the enum fall through to an empty string.
                        return "認証しない";
                }
                return "";
            }
        }
        /// <summary>
        /// Maps EncryptionType to the library enum, falling back to None for undefined values.
        /// SetSecretParameter does its own mapping and does not read this property.
        /// </summary>
        public PrivacyProtocols PrivacyProtocol
        {
            get
            {
                switch (EncryptionType)
                {
                    case Encryption.NONE:
                        return PrivacyProtocols.None;
                    case Encryption.DES:
                        return PrivacyProtocols.DES;
                    case Encryption.TripleDES:
                        return PrivacyProtocols.TripleDES;
                    case Encryption.AES128:
                        return PrivacyProtocols.AES128;
                    case Encryption.AES192:
                        return PrivacyProtocols.AES192;
                    case Encryption.AES256:
                        return PrivacyProtocols.AES256;
                }
                return PrivacyProtocols.None;
            }
        }
        /// <summary>
        /// NONE is 0 here, so default(Encryption) is NONE, unlike Authentication, whose default is
        /// 0.
        /// </summary>
        public enum Encryption
        {
            NONE = 0,
            DES,
            TripleDES,
            AES128,
            AES192,
            AES256
        }
        public Encryption EncryptionType { get; set; }
        public string EncryptionTypeString
        {
            get
            {
                switch (EncryptionType)
                {
                    case Encryption.NONE:
                        // The label for NONE is a Japanese phrase meaning no encryption.
                        return "暗号化しない";
                    case Encryption.DES:
                        return "DES";
                    case Encryption.TripleDES:
                        return "3DES";
                    case Encryption.AES128:
                        return "AES128";
                    case Encryption.AES192:
                        return "AES192";
                    case Encryption.AES256:
                        return "AES256";
                }
                return "";
            }
        }

        /// <summary>
        /// Used as the v3 privacy secret by SetSecretParameter, separate from Password, which
        /// becomes the authentication secret.
        /// </summary>
        public string PreSharedKey { get; set; }

        /// <summary>
        /// Returns a new v3 setting with SHA and AES128 on each call, so OptionType is AUTHPRIV.
        /// Callers can change the returned object without affecting later calls.
        /// </summary>
        public static SnmpVersionParameter GetSnmpV3InitialSetting()
        {
            return new SnmpVersionParameter
            {
                VersionCode = SnmpVersionParameter.Version.V3,
                UserName = "sytemex",
                AuthenticationType = SnmpVersionParameter.Authentication.SHA,
                EncryptionType = SnmpVersionParameter.Encryption.AES128,
                Password = "12345678",
                PreSharedKey = "12345678"
            };
        }
    }
}
