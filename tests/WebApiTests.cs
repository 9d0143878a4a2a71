/*
 * Tests WebAPI against a local HTTP server on port 8080 and against port 1, where nothing answers.
 * CheckVersion reads the version file when it can, and gives a VersionFile with null fields when
 * there is no answer, rather than throwing. A refused Regist clears the stored Serial and Key but
 * keeps UniqueId. A refused Auth keeps LastUpdate. Auth with no server at all reports
 * SERVER_TIMEOUT.
 */
using APManagerAuthentication;
using Xunit;

namespace APManager.Tests
{
    /// <summary>
    /// WebAPI against the maker's site stand-in (stubs/web/server.py on 127.0.0.1:8080, started by
    /// .ci/run): it serves the version file and, as a licence server, always refuses.
    /// </summary>
    public class WebApiTests
    {
        private const string Site = "http://127.0.0.1:8080/product/";
        private const string Nobody = "http://127.0.0.1:1/product/"; // nothing listens there
        private const string VersionFile = "version/APManagerVersion.xml";
        private const string Notify = "product_api_socket/notify/";

        [Fact]
        public void CheckVersionReadsTheVersionFile()
        {
            // The site address and the file's relative path are joined by plain concatenation, so
            // Site must end with a slash.
            WebAPI.VersionFile file = WebAPI.CheckVersion(Site + VersionFile);
            Assert.Equal("1.0.0.0", file.VersionString);
            Assert.StartsWith("http://www.vendor-support.example/", file.DownloadUrl);
        }

        [Fact]
        public void CheckVersionWithoutAnswerGivesAnEmptyFile()
        {
            WebAPI.VersionFile file = WebAPI.CheckVersion(Nobody + VersionFile);
            Assert.Null(file.VersionString);
            Assert.Null(file.DownloadUrl);
        }

        // MachineID.Create takes the stored id, so WMI (missing under Mono) is not asked.
        [Fact]
        public void RefusedRegistClearsSerialAndKey()
        {
            AuthParameter.UniqueId = "TESTMACHINE0001";
            // The refusal comes back as NOTREGIST_ERROR rather than as an exception.
            Assert.Equal(WebAPI.STATUS.NOTREGIST_ERROR, new WebAPI(Site + Notify).Regist("SERIAL-0001", "KEY-0001"));
            Assert.Equal("", AuthParameter.Serial);
            Assert.Equal("", AuthParameter.Key);
            // Only Serial and Key are cleared. The machine id set just before remains stored.
            Assert.Equal("TESTMACHINE0001", AuthParameter.UniqueId);
        }

        [Fact]
        public void RefusedAuthKeepsLastUpdate()
        {
            AuthParameter.UniqueId = "TESTMACHINE0001";
            AuthParameter.LastUpdate = "2000/01/01";
            Assert.Equal(WebAPI.STATUS.NOTREGIST_ERROR, new WebAPI(Site + Notify).Auth());
            Assert.Equal("2000/01/01", AuthParameter.LastUpdate);
        }

        [Fact]
        public void AuthWithNothingListeningIsServerTimeout()
        {
            AuthParameter.UniqueId = "TESTMACHINE0001";
            // A refused connection on port 1 is reported as SERVER_TIMEOUT, the same status as a
            // server that does not answer in time.
            Assert.Equal(WebAPI.STATUS.SERVER_TIMEOUT, new WebAPI(Nobody + Notify).Auth());
        }
    }
}
