/*
 * Describes one access point by address, name, model and firmware version, and turns the dotted
 * version text into an integer for comparison. VersionValue always parses the text, while
 * VersionCheckValue first returns FirmwareVersion.AFTER_PHASE2 for every model except S1167, L1750
 * and NotSupport, and parses only for those. Both fall back to FirmwareVersion.BEFORE_PHASE1 when
 * parsing fails.
 */
using System;

namespace APManagerApSytemex
{
    public class ApBase
    {
        public enum ApModel
        {
            S1167,
            L1750,
            S600,
            S300P,
            S300,
            S1167P,
            WRH583xx2,
            M2133,
            S300IW,
            S733IW,
            S733MI,
            S1167NonePS,
            M1775,
            S1775,
            S1167IW,
            BE187M,
            BE72M,
            BE36M,
            BE36S,
            NotSupport
        }
        public string IPAddressString { get; set; }
        public string MacAddressString { get; set; }
        public string Name { get; set; }
        public ApModel Model { get; set; }
        public string ModelString { get; set; }
        public string Version { get; set; }
        public int VersionCheckValue
        {
            get
            {
                int ret = 0;
                // Models listed here skip parsing entirely, so their Version text has no effect on
                // this value.
                if (Model == ApModel.S600
                    || Model == ApModel.S300P
                    || Model == ApModel.S300
                    || Model == ApModel.WRH583xx2
                    || Model == ApModel.S1167P
                    || Model == ApModel.M2133
                    || Model == ApModel.S300IW
                    || Model == ApModel.S733IW
                    || Model == ApModel.S733MI
                    || Model == ApModel.S1167NonePS
                    || Model == ApModel.M1775
                    || Model == ApModel.S1775
                    || Model == ApModel.S1167IW
                    || Model == ApModel.BE187M
                    || Model == ApModel.BE72M
                    || Model == ApModel.BE36M
                    || Model == ApModel.BE36S
                    )
                {
                    return FirmwareVersion.AFTER_PHASE2;
                }
                // Split runs outside the try, so a null Version throws here instead of falling
                // back.
                string[] vs = this.Version.Split('.');
                // Each non-digit character is stripped from each part, so "v2.10.5a" yields 2, 10
                // and 5.
                System.Text.RegularExpressions.Regex check = new System.Text.RegularExpressions.Regex(@"[^0-9]");
                try
                {
                    int v0 = int.Parse(check.Replace(vs[0], ""));
                    int v1 = int.Parse(check.Replace(vs[1], ""));
                    int v2 = int.Parse(check.Replace(vs[2], ""));
                    // Example: "1.2.3" gives 10000 + 200 + 3 = 10203, and parts past the third are
                    // ignored; ordering holds only while the second and third parts stay below
                    // 100.
                    ret = (v0 * 10000) + (v1 * 100) + v2;
                }
                catch
                {
                    // Reached when there are fewer than three parts, a part has no digits left, or
                    // a number overflows int.
                    ret = FirmwareVersion.BEFORE_PHASE1;
                }
                return ret;
            }
        }
        /// <summary>
        /// Same parsing as VersionCheckValue, without the per-model shortcut.
        /// </summary>
        public int VersionValue
        {
            get
            {
                int ret = 0;
                string[] vs = this.Version.Split('.');
                System.Text.RegularExpressions.Regex check = new System.Text.RegularExpressions.Regex(@"[^0-9]");
                try
                {
                    int v0 = int.Parse(check.Replace(vs[0], ""));
                    int v1 = int.Parse(check.Replace(vs[1], ""));
                    int v2 = int.Parse(check.Replace(vs[2], ""));
                    ret = (v0 * 10000) + (v1 * 100) + v2;
                }
                catch
                {
                    ret = FirmwareVersion.BEFORE_PHASE1;
                }
                return ret;
            }
        }
        public bool IsManual { get; set; }

        /// <summary>
        /// Stores every argument as given with no validation; Model and ModelString are not checked
        /// against each other.
        /// </summary>
        public ApBase(string ipAddressString, string macAddressString, string name, ApModel model, string modelString, string version, bool manual = false)
        {
            this.IPAddressString = ipAddressString;
            this.MacAddressString = macAddressString;
            this.Model = model;
            this.ModelString = modelString;
            this.Name = name;
            this.Version = version;
            this.IsManual = manual;
        }
    }
}
