/*
 * Returns a machine identifier, reading it from the registry when one is stored. Otherwise it
 * builds one from a volume serial number and the processor ID, both obtained through WMI, and
 * stores it. Because a stored ID is always returned first, later hardware changes do not alter it
 * until the registry value is removed.
 */
using System;
using System.IO;
using System.Management;
using Microsoft.Win32;

namespace APManagerAuthentication
{
    public class MachineID
    {
        public static string Create(string drive)
        {
            string regResult = AuthParameter.UniqueId;
            if (regResult == string.Empty)
            {
                // An empty drive argument picks the first ready drive, trimmed to its letter, so
                // "C:\" becomes "C".
                if (drive == string.Empty)
                {
                    foreach (DriveInfo drv in DriveInfo.GetDrives())
                    {
                        if (drv.IsReady)
                        {
                            drive = drv.RootDirectory.ToString().TrimEnd('\\', ':');
                            break;
                        }
                    }
                }

                // HDD volume serial number
                string volumeSerial = GetVolumeSerial(drive);

                // CPU ID
                string cpuId = string.Empty;
                try
                {
                    cpuId = GetCPUID();
                }
                catch
                {
                    cpuId = "ABAABAFF00040CCC";
                }

                // For a 16-character processor ID such as "ABCDEFGHIJKLMNOP", this gives "NOP" +
                // "EFGH" + the volume serial + "BCDE". Substring(13) needs an ID of at least 13
                // characters.
                regResult = cpuId.Substring(13) + cpuId.Substring(4, 4) + volumeSerial + cpuId.Substring(1, 4);
                AuthParameter.UniqueId = regResult;
            }

            return regResult;
        }

        //  === Drive Serial ===
        private static string GetVolumeSerial(string drive)
        {
            // The drive must be a bare letter, because ":" is appended here to form the WMI device
            // ID.
            var disk = new ManagementObject(@"win32_logicaldisk.deviceid=""" + drive + @":""");
            disk.Get();

            string volumeSerial = disk["VolumeSerialNumber"].ToString();
            disk.Dispose();

            return volumeSerial;
        }

        private static string GetCPUID()
        {
            string id = "";

            var mc = new System.Management.ManagementClass("win32_processor");
            foreach (System.Management.ManagementObject mo in mc.GetInstances())
            {
                if (id == "")
                {
                    // Only the first processor instance is used.
                    id = mo.Properties["processorID"].Value.ToString();
                    break;
                }
            }

            return id;
        }
    }
}
