/*
 * Collects fixed file names, service addresses, limits and default MAC vendor prefixes used across
 * the application, and builds file paths under the shared data folder. GetCommonAppPath joins the
 * CommonApplicationData folder, the PATH_COMPANY folder and the file name with backslashes,
 * creating the folder on first use. For AP_DICT_FILE_NAME, the result is the PATH_COMPANY folder
 * followed by ApDictionary.xml.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml.Serialization;

namespace APManagerApplication
{
    public class Const
    {
        /// <summary>
        /// Folder name under CommonApplicationData. FileLogger keeps its own constant with the same
        /// text for its Log folder.
        /// </summary>
        public const string PATH_COMPANY = "SYTEMEX";

        public const string AUTH_SERVER_URL = "https://www.vendor-portal.example/product/product_api_socket/notify/";
        public const string VERSION_FILE_URL = "https://www.vendor-portal.example/product/version/APManagerVersion.xml";
        public const string DOWNLOAD_URL = "http://www.vendor-support.example/support/download/network/wireless_lan/ap/wab-mat/";
        public const int FREE_USE_DAYS = 30;
        public const int AUTH_PERIOD = 7;
        public const int MAIL_TIMEOUT = 2000 ;

        public const string VERSION_FILE_NAME     = "APManagerVersion.xml" ;
        public const string STATIC_AP_LIST        = "StaticAps.list";

        public const string MACFILTER_LIST        = "MacFilter.list";

        public const string IGNORE_GROUP          = "非表示グループ";
        public const string ALL_SELECT_ITEM       = "全選択";


        public const string AP_DICT_FILE_NAME     = "ApDictionary.xml";
        public const string OPTION_FILE_NAME      = "Options.xml";
        public const string OPTION_FILE_PARTNAME  = "Options";
        public const string GROUP_FILE_NAME       = "ApGroup.xml";
        public const string RESTORE_DIRECTORY     = "restore";

        public const int DB_TIMEOUT = 1;

        public const string PASSWORD_FILE_NAME = "Password.enc";

        /// <summary>
        /// Default vendor prefixes, used when the encrypted MAC list cannot be used. GetVendorList
        /// skips an entry without three colon-separated parts; non-hex text makes it throw.
        /// </summary>
        public static readonly string[] MAC_VENDORS = 
        { 
            "00:90:FE",

            "BC:5C:4C",

            "04:AB:18",

            "38:97:A4",
        };

        public const string WAIT_TIME_FILE_NAME   = "WaitTime.ini";

        public static string GetCommonAppPath(string fileName)
        {
            string dir = System.Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            dir += "\\" + PATH_COMPANY;

            // CreateDirectory also creates missing parent folders. Only the folder is made here;
            // the file itself may not exist yet.
            if (!Directory.Exists(dir))
            {
                Directory.CreateDirectory(dir);
            }

            return dir + "\\" + fileName;
        }
    }
}
