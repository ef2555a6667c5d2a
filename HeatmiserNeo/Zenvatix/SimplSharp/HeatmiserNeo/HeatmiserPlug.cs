using midaLio;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// A smart plug attached to a hub, identified by its device name and hub id. Commands are
    /// routed through the hub.
    /// </summary>
    public class HeatmiserPlug : AHeatmiserBaseDevice
    {
        #region Delegates

        public IntDisplayDelegate TimerDisplay { get; set; }
        public StringDisplayDelegate DeviceTypeDisplay { get; set; }

        #endregion Delegates

        /// <summary>
        /// Initialise must run before the timer commands, because the device name is sent as the
        /// command argument.
        /// </summary>
        public void Initialise(string deviceName, string hubId)
        {
            DeviceName = deviceName;
            HubId = hubId;            
        }

        /// <summary>
        /// Method to turn on the plug's timer, through the api command
        /// </summary>
        public void TimerOn()
        {
            // The hub expects the device name wrapped in single quotes. For example, Lamp is sent
            // as 'Lamp'.
            string fullDeviceName = string.Format("'{0}'", DeviceName);

            string response = SendCommandToHub("TIMER_ON", fullDeviceName);
            
            SendLatestMessage(response);
        }

        /// <summary>
        /// Method to turn off the plug's timer, through the api command
        /// </summary>
        public void TimerOff()
        {
            string fullDeviceName = string.Format("'{0}'", DeviceName);
            
            string response = SendCommandToHub("TIMER_OFF", fullDeviceName);
            
            SendLatestMessage(response);
        }

        public override void OnDeviceUpdate()
        {
            // Send data to SIMPL
            InvokeIntDisplayFlag(TimerDisplay, DeviceData.TimerOn);
            // The numeric device type from the engineer data is converted to a display name
            // through the registry.
            InvokeStringDisplay(DeviceTypeDisplay, HubRegistry.GetDeviceTypeName(DeviceEngineerData.DeviceType));
            
            // Base classes method must be called after sending data
            SendRegisteredState();
        }
    }
}
