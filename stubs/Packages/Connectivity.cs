// Stand-in for the Xam.Plugin.Connectivity package: answers from the phone's network.
using System.Collections.Generic;
using Handset;
using Plugin.Connectivity.Abstractions;

namespace Plugin.Connectivity.Abstractions
{
    public enum ConnectionType { Cellular, WiFi }

    public interface IConnectivity
    {
        bool IsConnected { get; }
        IEnumerable<ConnectionType> ConnectionTypes { get; }
    }
}

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static IConnectivity Current { get; } = new PhoneConnectivity();

        sealed class PhoneConnectivity : IConnectivity
        {
            public bool IsConnected => Phone.Current.Network != "off";

            public IEnumerable<ConnectionType> ConnectionTypes => Phone.Current.Network switch
            {
                // Mobile data stays up beside Wi-Fi, as on a phone, so both are listed.
                "wifi" => new[] { ConnectionType.WiFi, ConnectionType.Cellular },
                "cellular" => new[] { ConnectionType.Cellular },
                _ => new ConnectionType[0],
            };
        }
    }
}
