/*
 * Holds what a Heatmiser Neo device driver shares: its name, its hub id, the latest device record,
 * hub data, and the callbacks that push values to the SIMPL side. ConnectToHub finds the hub with
 * a matching HubId in HubRegistry, registers this device with that hub's DeviceRegistry and builds
 * the room-name parameter. Each assignment to DeviceData calls the subclass's OnDeviceUpdate,
 * which turns the new record into outputs. Commands go out through ApiCommunication, which must be
 * set before SendCommandToHub can reach a hub. Every Invoke helper skips a null delegate.
 */
using Crestron.SimplSharp;
using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// Device Driver Base for Heatmiser Neo
    /// </summary>
    public abstract class AHeatmiserBaseDevice
    {
        private string _deviceName;
        private string _hubId;
        private Device _hubDeviceData;
        private HubToApiCommunication _apiCommunication;
        private EngineersData _deviceEngineerData;
        private HubSystemData _globalHubData;
        /// <summary>
        /// Read by ConnectToHub to refuse a second connection, but only ever set through the
        /// Registered property.
        /// </summary>
        private bool _registered;
        /// <summary>
        /// Null until ConnectToHub finds a matching hub; a DeviceName of Kitchen gives ['Kitchen'].
        /// </summary>
        private string _commonRoomNameParameter;
        private IntDisplayDelegate _registeredDisplay;
        private StringDisplayDelegate _latestMessageDisplay;

        protected AHeatmiserBaseDevice()
        {
        }

        public string DeviceName { get { return _deviceName; } set { _deviceName = value; } }

        public string HubId { get { return _hubId; } set { _hubId = value; } }

        public string CommonRoomNameParameter { get { return _commonRoomNameParameter; } }

        public bool Registered { get { return _registered; } set { _registered = value; } }

        public IntDisplayDelegate IsRegisteredDisplay { get { return _registeredDisplay; } set { _registeredDisplay = value; } }

        public StringDisplayDelegate LatestMessageDisplay { get { return _latestMessageDisplay; } set { _latestMessageDisplay = value; } }

        /// <summary>
        /// The field is stored before OnDeviceUpdate runs, so the override reads the new record;
        /// the call happens on every assignment, including null or the same object.
        /// </summary>
        public Device DeviceData { get { return _hubDeviceData; } set { _hubDeviceData = value; OnDeviceUpdate(); } }

        /// <summary>
        /// Access to the Hub Communications
        /// </summary>
        public HubToApiCommunication ApiCommunication { get { return _apiCommunication; } set { _apiCommunication = value; } }

        public EngineersData DeviceEngineerData { get { return _deviceEngineerData; } set { _deviceEngineerData = value; } }

        public HubSystemData GlobalHubData { get { return _globalHubData; } set { _globalHubData = value; } }

        public void ConnectToHub()
        {
            if (_registered)
            {
                Log.LogError("AHeatmiserBaseDevice", "ConnectToHub",
                    "{0} - Already connected to a hub", DeviceName);
                return;
            }

            if (HubRegistry.HubCount() == 0)
            {
                Log.LogError("AHeatmiserBaseDevice", "ConnectToHub",
                    "No hubs found");
                return;
            }

            // Hub ids are compared with ordinal, case-sensitive string equality and the first
            // match wins; the room parameter is built only after RegisterDevice returns.
            foreach (HeatmiserHub hub in HubRegistry.GetHubs())
            {
                if (hub.HubId == HubId)
                {
                    hub.DeviceRegistry.RegisterDevice(this);
                    _commonRoomNameParameter = string.Format("['{0}']", DeviceName);
                    return;
                }
            }

            // Reached when no hub id matches, including when HubId is null.
            Log.LogError("AHeatmiserBaseDevice", "ConnectToHub",
                    "Unable to connect to hub - No hub contains device {0}", DeviceName);
        }

        /// <summary>
        /// Implement To Take Details From New Device And Run Appropriate Sub Device
        /// </summary>
        public abstract void OnDeviceUpdate();

        /// <summary>
        /// Send Command to the Heatmiser Neo Hub
        /// </summary>
        internal string SendCommandToHub(string command, string args)
        {
            if (ApiCommunication != null)
            {
                return ApiCommunication.SendWebCommand(command, args, this);
            }

            Log.LogError("AHeatmiserBaseDevice", "SendCommandToHub",
                "Cannot send command - {0} not connected to any hub", DeviceName);

            // Callers get this text instead of an exception, so they must compare against it to
            // detect the unconnected case.
            return "Not connected to hub";
        }

        internal void SendLatestMessage(string message)
        {
            InvokeStringDisplay(LatestMessageDisplay, message);
        }

        internal void SendRegisteredState()
        {
            InvokeIntDisplayFlag(IsRegisteredDisplay, Registered);
        }

        internal void InvokeIntDisplay(IntDisplayDelegate displayDelegate, int message)
        {
            if (displayDelegate != null)
            {
                // In an unchecked context the cast wraps: -1 becomes 65535 and 70000 becomes 4464.
                displayDelegate((ushort)message);
            }
        }

        internal void InvokeIntDisplayValue(IntDisplayDelegate displayDelegate, ushort message)
        {
            if (displayDelegate != null)
            {
                displayDelegate(message);
            }
        }

        internal void InvokeIntDisplayFlag(IntDisplayDelegate displayDelegate, bool message)
        {
            if (displayDelegate != null)
            {
                // Flags go out as 1 for true and 0 for false.
                displayDelegate((ushort)(message ? 1 : 0));
            }
        }

        internal void InvokeStringDisplay(StringDisplayDelegate displayDelegate, string message)
        {
            if (displayDelegate != null)
            {
                displayDelegate((SimplSharpString)message);
            }
        }
    }
}
