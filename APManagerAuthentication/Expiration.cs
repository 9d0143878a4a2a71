/*
 * Classifies the installation by comparing an end time with dates read from the LocalMachine
 * registry values. Without a stored serial and key, the age is measured from the Packed date
 * against limitDays; otherwise it is measured from LastUpdate against authPeriodDays.
 */
using System;

namespace APManagerAuthentication
{
    public class Expiration
    {
        public enum TYPE
        {
            FREE_USER = 0,
            EXPIRED_USER = 1,
            REGULAR_USER = 2,
            EXPIRED_REGULAR_USER = 3
        }

        public static TYPE Check(DateTime end, int limitDays, int authPeriodDays)
        {
            string serial = AuthParameter.Serial;
            string key = AuthParameter.Key;

            if (serial.Length == 0 || key.Length == 0)
            {
                try
                {
                    DateTime started = Convert.ToDateTime(AuthParameter.Packed);
                    TimeSpan span = end - started;
                    // Days are truncated, so 10.9 days counts as 10 and is still FREE_USER when
                    // limitDays is 10. An empty or unparsable Packed date falls into the catch and
                    // counts as expired.
                    if ((int)span.TotalDays > limitDays) return TYPE.EXPIRED_USER;
                    else return TYPE.FREE_USER;
                }
                catch
                {
                    return TYPE.EXPIRED_USER;
                }
            }

            try
            {
                // check regular user
                DateTime started = Convert.ToDateTime(AuthParameter.LastUpdate);
                TimeSpan span = end - started;
                // This uses the same truncated comparison against authPeriodDays, and an
                // unreadable LastUpdate counts as EXPIRED_REGULAR_USER.
                if ((int)span.TotalDays > authPeriodDays) return TYPE.EXPIRED_REGULAR_USER;
                else return TYPE.REGULAR_USER;
            }
            catch
            {
                return TYPE.EXPIRED_REGULAR_USER;
            }
        }
    }
}
