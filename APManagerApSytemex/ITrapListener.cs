/*
 * Callbacks that signal a queued trap and supply SNMPv3 credentials for a sender IP.
 */
using System;

namespace APManagerApSytemex
{
    public interface ITrapListener
    {
        void TrapReceiveComplete();
        SnmpVersionParameter V3TrapGetPeer(String ip);
    }
}
