// Stand-in for the SDK's managed SimConnect client: it connects to no simulator and
// prints, one line each, what the simulator would receive.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.FlightSimulator.SimConnect
{
    public enum SIMCONNECT_EVENT_FLAG
    {
        GROUPID_IS_PRIORITY = 0x10
    }

    public class SimConnect
    {
        public const uint SIMCONNECT_OBJECT_ID_USER = 0;
        public const uint SIMCONNECT_GROUP_PRIORITY_STANDARD = 1900000000;
        private readonly Dictionary<Enum, string> simEvents = new Dictionary<Enum, string>();

        /// <summary>
        /// Only prints; the SDK's constructor connects to a running simulator and throws when none
        /// is reachable.
        /// </summary>
        public SimConnect(string szName, IntPtr hWnd, uint UserEventWin32, WaitHandle hEventHandle, uint ConfigIndex)
        {
            Console.WriteLine("open " + szName + " window " + hWnd + " message " + UserEventWin32);
        }

        public void MapClientEventToSimEvent(Enum EventID, string EventName)
        {
            simEvents[EventID] = EventName;
        }

        public void TransmitClientEvent(uint ObjectID, Enum EventID, uint dwData, Enum GroupID, SIMCONNECT_EVENT_FLAG Flags)
        {
            if (simEvents.TryGetValue(EventID, out string name))
                Console.WriteLine(name + " sent to object " + ObjectID + " data " + dwData + " group " + Convert.ToInt64(GroupID) + " flags " + Flags);
            else
                Console.WriteLine("refused " + EventID + ": UNRECOGNIZED_ID");
        }
    }
}
