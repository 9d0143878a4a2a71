/*
 * Talks to the licensing server. DoAuth encrypts the hardware ID, serial, product key and a
 * timestamp with a fresh IV, posts the ciphertext and the IV as form fields to a method path
 * appended to the base URL, and maps the XML reply to a STATUS. Regist and Auth wrap DoAuth and
 * keep the registry in step: Regist stores the serial and key first and clears them on failure,
 * and both record today's date in LastUpdate on success. CheckVersion separately downloads and
 * parses a version XML document.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using System.Xml;
using System.Xml.Serialization;
using System.Net;

namespace APManagerAuthentication
{
    public class WebAPI
    {
        private string url;

        private const string SERVER_ENCRYPTION_KEY = "<SERVER-KEY-16c>"; // for connection to the server
        /// <summary>
        /// Method names are appended directly to the base URL, so a base ending in "/api/" gives
        /// "/api/regist.xml".
        /// </summary>
        private const string SERVER_METHOD_REGIST = "regist.xml";
        private const string SERVER_METHOD_AUTH = "auth.xml";

        [XmlRoot("xml")]
        public class Response
        {
            [XmlElement("status")]
            public Int32 Status { get; set; }

            [XmlElement("count")]
            public Int32 Count { get; set; }

            [XmlIgnore]
            public Int32 Records { get; set; }

            /// <summary>
            /// The raw integer is cast as it is, so a status code outside the enum comes back as an
            /// unnamed STATUS value.
            /// </summary>
            public STATUS GetStatus() { return (STATUS)Status; }
        }

        public enum STATUS
        {
            OK = 0,
            PARAM_ERROR = -1,
            NOTREGIST_ERROR = -2,
            SERVER_ERROR = -9,
            /// <summary>
            /// This value is set in this class rather than read from the server, and DoAuth uses it
            /// for any WebException, not only for timeouts.
            /// </summary>
            SERVER_TIMEOUT = -10
        }

        public class Parameter
        {
            private string hardwareId;
            public string HardwareId
            {
                get { return hardwareId; }
            }

            private string serial;
            public string Serial
            {
                get { return serial; }
            }

            private string key;
            public string Key
            {
                get { return key; }
            }

            private DateTime date;
            public DateTime Date
            {
                get { return date; }
            }

            private string iv;
            public string Iv
            {
                get { return iv; }
            }

            public Parameter(string id, string serial, string key)
            {
                this.hardwareId = id;
                this.serial = serial;
                this.key = key;
                // The timestamp is fixed at construction and sent as yyyyMMddHHmmss in the fourth
                // comma-separated field.
                this.date = DateTime.Now;
                this.iv = string.Empty;
            }

            public string Get()
            {
                var buf = new StringBuilder();

                // Fields are joined with commas, so a comma inside a value would shift the fields
                // that follow.
                buf.Append(hardwareId + ",");
                buf.Append(serial + ",");
                buf.Append(key + ",");
                buf.Append(date.ToString("yyyyMMddHHmmss"));
                return buf.ToString();
            }

            public string GetEncrypted()
            {
                string param = this.Get();

                // The new IV is stored in Iv, which stays empty until this runs, and each call
                // draws a fresh IV.
                iv = AESEncryption.GetIV();
                string encrypted = AESEncryption.Encrypt(iv, SERVER_ENCRYPTION_KEY, param);

                return encrypted;
            }
        }

        public WebAPI(string url)
        {
            this.url = url;
        }

        private STATUS DoAuth(string method, string id, string serial, string key, string proxy)
        {
            var param = new Parameter(id, serial, key);
            string url = this.url + method;

            var webclient = new MyWebClient();
            var postvalues = new NameValueCollection();
            
            // add proxy infomation
            if (proxy.Length > 0)
            {
                var proxyinfo = new WebProxy(proxy);
                webclient.Proxy = proxyinfo;
            }
            
            // GetEncrypted must run before Iv is read, because it creates the IV; swapping these
            // two lines would post an empty iv field.
            postvalues.Add("param", param.GetEncrypted());
            postvalues.Add("iv", param.Iv);

            var response = new Response();

            try
            {
                byte[] uploadData = webclient.UploadValues(url, postvalues);

                var sr = new StringReader(Encoding.UTF8.GetString(uploadData));
                var xs = new XmlSerializer(typeof(Response), new XmlRootAttribute("xml"));
                // DTD processing and external resolution are turned off while the reply is parsed.
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                response = (Response)xs.Deserialize(XmlReader.Create(sr, settings));
                
            }
            catch (WebException)
            {
                response = new Response();
                // Network failures of every kind, including timeouts and HTTP error statuses, are
                // reported as SERVER_TIMEOUT.
                response.Status = (int)STATUS.SERVER_TIMEOUT;
            }
            catch (InvalidOperationException)
            {
                response = new Response();
                // Deserialize wraps malformed XML in InvalidOperationException, so an unparsable
                // reply becomes SERVER_ERROR.
                response.Status = (int)STATUS.SERVER_ERROR;
            }

            return response.GetStatus();
        }

        public STATUS Regist(string serial, string key, string proxy = "")
        {
            // The ID is built from drive C when no ID is stored yet.
            string id = MachineID.Create("C");

            // The serial and key are written before the request and cleared if it fails, so
            // afterwards they remain stored only after a successful registration.
            AuthParameter.Serial = serial;
            AuthParameter.Key = key;

            var status = DoAuth(SERVER_METHOD_REGIST, id, serial, key, proxy);
            if (status != STATUS.OK)
            {
                AuthParameter.Serial = string.Empty;
                AuthParameter.Key = string.Empty;
            }
            else
            {
                // The date is written as yyyy/MM/dd, which Expiration later parses with
                // Convert.ToDateTime.
                AuthParameter.LastUpdate = DateTime.Now.ToString("yyyy/MM/dd");
            }

            return status;
        }

        public STATUS Auth(string proxy = "")
        {
            string id = MachineID.Create("C");
            string serial = AuthParameter.Serial;
            string key = AuthParameter.Key;

            // The stored serial and key are sent as they are, and the request goes out even when
            // they are empty.
            var status = DoAuth(SERVER_METHOD_AUTH, id, serial, key, proxy);
            if (status == STATUS.OK)
            {
                AuthParameter.LastUpdate = DateTime.Now.ToString("yyyy/MM/dd");
            }

            return status;
        }
        
        public static VersionFile CheckVersion(string url, string proxy = "")
        {
            // This uses a 3-second timeout instead of the 5-second default.
            var webClient = new MyWebClient(3 * 1000); // 3 sec.

            // add proxy infomation
            if (proxy.Length > 0)
            {
                var proxyinfo = new WebProxy(proxy);
                webClient.Proxy = proxyinfo;
            }

            try
            {
                var resultSource = webClient.DownloadData(url);

                var sr = new StringReader(Encoding.UTF8.GetString(resultSource));
                var xs = new XmlSerializer(typeof(VersionFile), new XmlRootAttribute("xml"));
                var settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
                var versionFile = (VersionFile)xs.Deserialize(XmlReader.Create(sr, settings));
                return versionFile;
            }
            catch (WebException)
            {
                // On failure an empty VersionFile is returned, with both of its properties null.
                return new VersionFile();
            }
            catch (InvalidOperationException)
            {
                return new VersionFile();
            }
            finally
            {
                // Dispose runs on every path, including after a successful return.
                webClient.Dispose();
            }
        }

        [XmlRoot("xml")]
        public class VersionFile
        {
            public string VersionString { get; set; }
            public string DownloadUrl { get; set; }
        }
    }
}
