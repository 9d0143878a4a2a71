/*
 * Builds SNMP MIB-II interface table OID strings by joining them onto shared roots.
 */
namespace APManagerApSytemex
{
    public class InterfaceOid
    {
        public InterfaceOid(){}

        /// <summary>
        /// Static fields initialise in textual order, so ROOT must stay above IFENTRY. Dotted
        /// fields take an interface index appended, e.g. IF_PHYS_ADDRESS + "3" gives
        /// 1.3.6.1.2.1.2.2.1.6.3; _ROOT forms name the whole column.
        /// </summary>
        public static string
        ROOT = "1.3.6.1.2.1.2",
        IFENTRY = ROOT + ".2.1",
        IF_PHYS_ADDRESS_ROOT = IFENTRY + ".6",
        IF_PHYS_ADDRESS = IFENTRY + ".6.",     //mac address
        IF_INUCASTPKTS = IFENTRY + ".11.",     //wlanの受信ユニキャストパケット数
        IF_INNUCASTPKTS = IFENTRY + ".12.",    //wlanの受信非ユニキャストパケット数
        IF_INERRORS = IFENTRY + ".14.",        //wlanの受信完全性エラーパケット数
        IF_OUTUCASTPKTS = IFENTRY + ".17.",    //wlanの送信ユニキャストパケット数
        IF_OUTNUCASTPKTS = IFENTRY + ".18.",   //wlanの送信非ユニキャストパケット数
        IF_OUTERRORS = IFENTRY + ".20.",       //wlanの送信の完全性エラーパケット数

        IF_INUCASTPKTS_ROOT = IFENTRY + ".11",
        IF_INNUCASTPKTS_ROOT = IFENTRY + ".12",
        IF_INERRORS_ROOT = IFENTRY + ".14",
        IF_OUTUCASTPKTS_ROOT = IFENTRY + ".17",
        IF_OUTNUCASTPKTS_ROOT = IFENTRY + ".18",
        IF_OUTERRORS_ROOT = IFENTRY + ".20";
    }
}
