/*
 * Builds an MLOStationItem for one radio band from SNMP variable bindings that the caller has
 * already fetched. It chooses a band-specific OID prefix, then searches the list for four columns
 * by appending "1." to "4." to that prefix. The matches fill the MAC address, signal, connection
 * time and connection start date. A column that is missing gets an empty, zero or MinValue
 * placeholder, so the caller always receives an item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;

namespace APManagerApSytemex
{
    public partial class Mib
    {
        /// <summary>
        /// Matching is a substring test on the OID text, and FindIndex returns the first hit, so
        /// the order of vblist decides which binding is used. For example, with prefix P a binding
        /// whose OID contains P + "2.7" fills Signal.
        /// </summary>
        private static MLOStationItem GetMloStationItem(SsidItem.Frequency frequency, List<Vb> vblist)
        {
            MLOStationItem mlo = new MLOStationItem();
            mlo.Freq = frequency; 
            string oid=string.Empty ;
            if (frequency == SsidItem.Frequency.FREQUENCY_2)
            {
                oid = SytemexOid.MLOCLIENTINFORMATION_2G;
            }
            else if (frequency == SsidItem.Frequency.FREQUENCY_5)
            {
                oid = SytemexOid.MLOCLIENTINFORMATION_5G;
            }
            else if (frequency == SsidItem.Frequency.FREQUENCY_6)
            {
                oid = SytemexOid.MLOCLIENTINFORMATION_6G;
            }
            else
            {
                // For a band other than 2, 5 or 6, only Freq is set, and the other fields keep
                // whatever MLOStationItem's constructor gives them.
                return mlo;
            }
            var index = vblist.FindIndex(x => x.Oid.ToString().Contains(oid + "1."));
            if (index >= 0)
            {
                mlo.MACAddress = vblist[index].Value.ToString(); 
            }
            else
            {
                mlo.MACAddress = string.Empty;
            }
            index = vblist.FindIndex(x => x.Oid.ToString().Contains(oid + "2."));
            if (index >= 0)
            {
                // Convert.ToInt32 on text that is not numeric throws FormatException, which leaves
                // this method.
                mlo.Signal = Convert.ToInt32(vblist[index].Value.ToString());
            }
            else
            {
                mlo.Signal = 0;
            }

            index = vblist.FindIndex(x => x.Oid.ToString().Contains(oid + "3."));
            if (index >= 0)
            {
                mlo.ConnectionTime = ConvetToTimeSpan(vblist[index].Value.ToString());
            }
            else
            {
                // TimeSpan.MinValue marks the value as not reported, so a caller can tell it apart
                // from a real zero-length connection.
                mlo.ConnectionTime = TimeSpan.MinValue;
            }
            index = vblist.FindIndex(x => x.Oid.ToString().Contains(oid + "4."));
            if (index >= 0)
            {
                try
                {
                    // Convert.ToDateTime parses with the current culture. Text it cannot parse
                    // falls back to DateTime.MinValue, the same as a missing column.
                    mlo.ConnectionStartDate = Convert.ToDateTime(vblist[index].Value.ToString());
                }
                catch (FormatException)
                {
                    mlo.ConnectionStartDate = DateTime.MinValue;
                }
            }
            else
            {
                mlo.ConnectionStartDate = DateTime.MinValue;
            }
            return mlo;
        }
    }
}
