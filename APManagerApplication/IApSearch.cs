/*
 * Callbacks that ApSearch raises: started, found or not found per device from task threads, done
 * after each round, and finished at the end.
 */
using System;
using APManagerApSytemex;
using System.Net.Sockets;

namespace APManagerApplication
{
    public interface IApSearch
    {
        void ApSearchStarted(bool isOheShot) ;
        void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null);
        void ApSearchNotFound(bool isOneShot, string ipAddress);
        void ApSearchFinished(bool isOheShot, bool canceld, Exception ex) ;
        void ApSearchDone();
    }
}
