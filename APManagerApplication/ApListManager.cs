/*
 * Keeps one shared dictionary of access-point devices, keyed by MAC address string, and mirrors it
 * to an XML file under the common application data folder. Initialize must run before anything
 * else: it resolves the file path and loads the dictionary, creating an empty file when none
 * exists. Every member locks the dictionary object itself, so device tasks on other threads and
 * other callers see a consistent view. Adding, removing and sorting rewrite the whole file while
 * the lock is still held. InitializeDeviceStatus changes memory only, and SaveApList writes it
 * out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using APManagerApSytemex;
using System.Net.Sockets;

namespace APManagerApplication
{
    public class ApListManager
    {
        /// <summary>
        /// Created eagerly when the class is first used. The private constructor leaves apDict and
        /// path unset until Initialize.
        /// </summary>
        private static ApListManager instance = new ApListManager() ;
        private SerializableDictionary<string, ApDevice> apDict ;
        private string path ;

        public static ApListManager GetInstance()
        {
            return instance;
        }

        private ApListManager()
        {
        }


        /// <summary>
        /// Call this before any other member. apDict is null until it is read, and lock on a null
        /// object throws. Returns the live dictionary object.
        /// </summary>
        public SerializableDictionary<string, ApDevice> Initialize()
        {
            this.path = Const.GetCommonAppPath(Const.AP_DICT_FILE_NAME);
            ApDictRead();

            return this.apDict;
        }

        public void AddDevice(string macAddress, ApDevice apDevice)
        {
            // Only null is rejected here; an empty string is accepted as a key.
            if (macAddress == null)
            {
                throw new Exception("MACアドレスが無効です。");
            }

            lock (apDict)
            {
                // The write happens only after Add returns, so an Add that throws leaves the file
                // as it was.
                apDict.Add(macAddress, apDevice);
                ApDictWrite();
            }
        }

        public bool RemoveDevice(string macAddress)
        {
            bool ret = false;

            if (macAddress == null)
            {
                throw new Exception("MACアドレスが無効です。");
            }

            lock (apDict)
            {
                if (apDict.ContainsKey(macAddress))
                {
                    apDict.Remove(macAddress);
                    ret = true;
                }
                // The file is rewritten even when the MAC was not present and false is returned.
                ApDictWrite();
            }

            return ret;
        }

        public void RemoveDevices(String[] macAddressList)
        {
            lock (apDict)
            {
                foreach (string macAddress in macAddressList)
                {
                    // A null entry throws before the write. Removals already done for earlier
                    // entries stay in memory and reach the file only on a later write.
                    if (macAddress == null)
                    {
                        throw new Exception("MACアドレスが無効です。"); ;
                    }
                    if (apDict.ContainsKey(macAddress))
                    {
                        this.apDict.Remove(macAddress);
                    }
                }
                ApDictWrite();
            }
        }


        public ApDevice GetDevice(string macAddress)
        {
            ApDevice apDevice = null;

            // Unlike the other members, this tests apDict for null, so before Initialize it
            // returns null rather than throwing. An empty MAC also gives null.
            if (macAddress != null && macAddress.Length > 0 && this.apDict != null)
            {
                lock (apDict)
                {
                    this.apDict.TryGetValue(macAddress, out apDevice);
                }
            }

            return apDevice;
        }

        public string GetDeviceMacAddressFromIpAddress(string ipAddress)
        {
            string macAddress = null;

            if (ipAddress != null && ipAddress.Length > 0)
            {
                lock (apDict)
                {
                    // Linear scan in dictionary order, where the first device whose IP string
                    // matches wins. Null means no match or an empty argument.
                    foreach (KeyValuePair<string, ApDevice> pair in apDict)
                    {
                        if (pair.Value.IPAddressString == ipAddress)
                        {
                            macAddress = pair.Key;
                            break;
                        }
                    }
                }
            }

            return macAddress;
        }

        public string GetDeviceName(string macAddress)
        {
            string name = null;

            if (macAddress != null && macAddress.Length > 0)
            {
                lock (apDict)
                {
                    if (apDict.ContainsKey(macAddress))
                    {
                        name = apDict[macAddress].Name;
                    }
                }
            }

            return name;
        }

        public string GetDeviceNameEx(string macAddress)
        {
            // Exact key lookup comes first. Only when that fails is every device asked through
            // IsMyMacAddress whether it accepts the address, and the first that does supplies the
            // name.
            string name = GetDeviceName(macAddress);

            if (name == null)
            {
                // The lock is taken again here because GetDeviceName has already released it.
                lock (apDict)
                {
                    foreach (KeyValuePair<string, ApDevice> pair in apDict)
                    {
                        ApDevice device = pair.Value;
                        if (device.IsMyMacAddress(macAddress))
                        {
                            name = device.Name;
                            break;
                        }
                    }
                }
            }

            return name;
        }

        public List<string> GetDeviceList()
        {
            // Returns a fresh list of keys, so callers can iterate it without holding the lock.
            List<string> list = new List<string>() ;

            lock (apDict)
            {
                foreach (KeyValuePair<string, ApDevice> pair in apDict)
                {
                    list.Add(pair.Key);
                }
            }

            return list;
        }

        /// <summary>
        /// Refills the dictionary in the given order so the saved file keeps that order. The call
        /// is ignored when the count differs from the stored count, and a repeated MAC in macs
        /// makes Add throw.
        /// </summary>
        public void Sort(string[] macs)
        {
            lock (apDict)
            {
                if (macs.Length != apDict.Count)
                {
                    return;
                }
                SerializableDictionary<string, ApDevice> dict = new SerializableDictionary<string, ApDevice>();

                foreach (string mac in macs)
                {
                    // GetDevice locks apDict again on this same thread, which lock allows. Since
                    // only the count is checked, a MAC that is not stored gets a null device
                    // instead of failing.
                    dict.Add(mac, this.GetDevice(mac));
                }

                // The entries are first collected in dict, so apDict can be cleared and refilled
                // while the lock stays held.
                apDict.Clear();
                foreach (KeyValuePair<string, ApDevice> pair in dict)
                {
                    apDict.Add(pair.Key, pair.Value);
                }
                ApDictWrite();
            }
        }

        /// <summary>
        /// Looks for a stored device with a different MAC where each side's IsMyMacAddress accepts
        /// the other's MAC, and returns the MAC to discard. That is the stored one when it is not
        /// ALIVE, otherwise the target's. For example, a stored A in TIMEOUT and a target B that
        /// accept each other give A's MAC. Null means no such pair.
        /// </summary>
        public string CheckDuplicate(ApDevice targetAp)
        {
            string ret = null;

            lock (this.apDict)
            {
                foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                {
                    ApDevice device = pair.Value;
                    if (device.MacAddressString != targetAp.MacAddressString)
                    {
                        if (device.IsMyMacAddress(targetAp.MacAddressString))
                        {
                            if (targetAp.IsMyMacAddress(device.MacAddressString))
                            {
                                ret = (device.Status != ApStatus.ALIVE) ? device.MacAddressString : targetAp.MacAddressString;

                                break;
                            }
                        }
                    }
                };
            }

            return ret;
        }

        public bool IsEmergencyMode
        {
            get {
                // True as soon as any device reports IsEmergency; an empty dictionary gives false.
                lock (this.apDict)
                {
                    foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                    {
                        if (pair.Value.IsEmergency())
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public void InitializeDeviceStatus()
        {
            lock(this.apDict)
            {
                // Marks every device NOT_FOUND in memory only; the file is not written here.
                foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                {
                    pair.Value.Status = ApStatus.NOT_FOUND;
                }
            }
        }

        public void SaveApList()
        {
            lock (this.apDict)
            {
                ApDictWrite() ;
            }
        }
        
        
        private void ApDictWrite()
        {
            // Called with the lock held. Overwrites the file as UTF-8 without a byte order mark,
            // and IO errors pass to the caller.
            System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, ApDevice>));
            using (System.IO.StreamWriter file = new System.IO.StreamWriter(this.path, false, new System.Text.UTF8Encoding(false)))
            {
                serializer.Serialize(file, this.apDict);
            }
        }

        /// <summary>
        /// A missing file gives an empty dictionary and writes one at once. A file the serializer
        /// cannot parse also gives an empty dictionary, but it stays on disk until the next write.
        /// Any other error escapes and leaves apDict null.
        /// </summary>
        private void ApDictRead()
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(SerializableDictionary<string, ApDevice>));
                System.IO.StreamReader file = new System.IO.StreamReader(this.path, new System.Text.UTF8Encoding(false));
                try
                {
                    this.apDict = (SerializableDictionary<string, ApDevice>)serializer.Deserialize(file);
                }
                catch (System.InvalidOperationException ex)
                {
                    this.apDict = new SerializableDictionary<string, ApDevice>();
                }
                finally
                {
                    file.Close();
                }
            }
            catch (System.IO.FileNotFoundException ex)
            {
                this.apDict = new SerializableDictionary<string, ApDevice>();
                ApDictWrite();
            }
        }
    }
}
