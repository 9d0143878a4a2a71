/*
 * Declares the callback for a device that vanished, given by its MAC, plus update and remove event
 * kinds.
 */
using System.Net.Sockets;
using APManagerApSytemex;

namespace APManagerApplication
{
    public enum ApAliveMonitorEventType
    {
        ApUpdate = 0 ,
        ApRemove = 1,
    }

    public interface IApAliveMonitor
    {
        void ApDisappeared(string macAddress);
    }
}
