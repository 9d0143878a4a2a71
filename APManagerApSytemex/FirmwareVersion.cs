/*
 * Groups four firmware version numbers as public, writable static integer fields.
 */
namespace APManagerApSytemex
{
    public class FirmwareVersion
    {
        public FirmwareVersion() {}

        public static int BEFORE_PHASE1 = 10206;

        public static int AFTER_PHASE2 = 10406;

        public static int S1167_PS_NEW_INDEX = 10424;

        public static int S600_PS_NEW_INDEX = 10010;
    }
}
