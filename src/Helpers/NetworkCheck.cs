/*
 * Answers connectivity questions through the Plugin.Connectivity CrossConnectivity singleton:
 * whether any connection is up, and whether Wi-Fi or Cellular appears among the active connection
 * types. The type checks are independent, so a device on both Wi-Fi and mobile data gets true from
 * isWiFi and isLTE at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Plugin.Connectivity;
using Plugin.Connectivity.Abstractions;

namespace OBROVIO.Droid.Helpers
{
    public class NetworkCheck
    {
        public static bool isConnected()
        {
            bool check = false;
            if (CrossConnectivity.Current.IsConnected)
            {
                check = true;
            }
            return check;
        }
        public static bool isWiFi()
        {
            bool check = false;
            ConnectionType searchWiFi = ConnectionType.WiFi;
            IEnumerable<ConnectionType> types = CrossConnectivity.Current.ConnectionTypes;
            if (types.Contains(searchWiFi))
            {
                check = true;
            }
            return check;
        }
        /// <summary>
        /// True for any connection of type Cellular; no narrower check is made.
        /// </summary>
        public static bool isLTE()
        {
            bool check = false;
            ConnectionType searchCellular = ConnectionType.Cellular;
            IEnumerable<ConnectionType> types = CrossConnectivity.Current.ConnectionTypes;
            if (types.Contains(searchCellular))
            {
                check = true;
            }
            return check;
        }
    }
}
