/*
 * A WebClient variant that applies a per-request timeout in milliseconds, 5000 by default, and an
 * optional cookie container to every request it creates.
 */
using System;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;

namespace APManagerAuthentication
{
    public class MyWebClient : WebClient
    {
        public MyWebClient()
        {
            this.timeout = 5 * 1000;
            // ServicePointManager settings are process-wide, so constructing any instance switches
            // every other connection in the process to TLS 1.2 and to this certificate check as
            // well.
            ServicePointManager.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }
        
        public MyWebClient(int timeout)
        {
            this.timeout = timeout;
            ServicePointManager.ServerCertificateValidationCallback = OnRemoteCertificateValidationCallback;
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
        }

        private CookieContainer cookieContainer;
        public CookieContainer CookieContainer
        {
            get { return cookieContainer; }
            set { cookieContainer = value; }
        }

        private int timeout;
        public int Timeout
        {
            get { return timeout; }
            set { timeout = value; }
        }

        protected override WebRequest GetWebRequest(Uri uri)
        {
            var request = base.GetWebRequest(uri);
            // The timeout is read as each request is created, so changing Timeout affects only
            // later requests.
            request.Timeout = timeout;

            if (request is HttpWebRequest)
            {
                //Add cookie container object
                ((HttpWebRequest)request).CookieContainer = this.cookieContainer;
            }

            return request;
        }

        private bool OnRemoteCertificateValidationCallback(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            // A server certificate is accepted only when it has no chain, name or availability
            // errors.
            return sslPolicyErrors == SslPolicyErrors.None;
        }
    }
}
