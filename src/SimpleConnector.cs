/*
 * Opens a SimConnect session whose notifications are posted to a given window handle, maps five
 * client event IDs to simulator event names, and sends those events to the user aircraft. Open
 * must run before CallEvent, because the connection field stays null until then.
 */
using Microsoft.FlightSimulator.SimConnect;
using System;

namespace FSProxy
{
    public enum EVENTS
    {
        KEY_AUTOPILOT_ON = 0,
        KEY_AUTOPILOT_OFF = 1,
        KEY_SIM_RATE = 2,
        KEY_MINUS = 3,
        KEY_PLUS = 4

    }

    public enum GROUP
    {
        /// <summary>
        /// Passed as the group ID, but the flag in CallEvent makes SimConnect read it as a priority
        /// instead.
        /// </summary>
        ID_PRIORITY_STANDARD = (int)SimConnect.SIMCONNECT_GROUP_PRIORITY_STANDARD
    }


    public class SimpleConnector
    {
        /// <summary>
        /// SimConnect posts this window message to the handle, so the window's message handling
        /// must check for the same value.
        /// </summary>
        private const int WM_USER_SIMCONNECT = 0x0402;
        private SimConnect simconnect = null;
        private IntPtr myFormHandle = default(IntPtr);
        
        public SimpleConnector(IntPtr wHnd) {
            myFormHandle = wHnd;
        }

        public void Open()
        {
            simconnect = new SimConnect("SetEvent",
                                         myFormHandle,
                                         WM_USER_SIMCONNECT,
                                         null,
                                         0);
            MapEvents();
        }

        public SimConnect Agent {
            get
            {
                return simconnect;
            }
            set
            {
                simconnect = value;
            }
        }

        private void MapEvents()
        {
            // CallEvent can only send an EVENTS value mapped here, and a connection assigned
            // through Agent skips this mapping.
            simconnect.MapClientEventToSimEvent(EVENTS.KEY_SIM_RATE, "SIM_RATE");
            simconnect.MapClientEventToSimEvent(EVENTS.KEY_MINUS, "MINUS");
            simconnect.MapClientEventToSimEvent(EVENTS.KEY_PLUS, "PLUS");
            simconnect.MapClientEventToSimEvent(EVENTS.KEY_AUTOPILOT_ON, "AUTOPILOT_ON");
            simconnect.MapClientEventToSimEvent(EVENTS.KEY_AUTOPILOT_OFF, "AUTOPILOT_OFF");
        }

        public void CallEvent(EVENTS sel)
        {
            simconnect.TransmitClientEvent(SimConnect.SIMCONNECT_OBJECT_ID_USER, sel, 0,  GROUP.ID_PRIORITY_STANDARD, SIMCONNECT_EVENT_FLAG.GROUPID_IS_PRIORITY);
        }
        
    
    }
}
