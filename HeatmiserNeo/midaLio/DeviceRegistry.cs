using System;
using System.Collections.Generic;

using Crestron.SimplSharp;
using Zenvatix.SimplSharp.HeatmiserNeo;

namespace midaLio
{
    #region Core Classes | Symbols

    /// <summary>
    /// Handles the registration and updating of devices to the hub object
    /// </summary>
    internal sealed class DeviceRegistry : IDisposable
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Used as the log category for every message this registry writes.
        /// </summary>
        private const string LibraryName = "HeatmiserHubConnections";

        private HeatmiserHub _hub;
        /// <summary>
        /// Keyed by device name, which is matched against the zone name with trailing spaces
        /// removed, so one name links at most one device.
        /// </summary>
        private readonly Dictionary<string, AHeatmiserBaseDevice> _devices = new Dictionary<string, AHeatmiserBaseDevice>();

        /// <summary>
        /// One lock for each registry, guarding its own devices, so disposing one registry leaves
        /// the others working.
        /// </summary>
        private CCriticalSection _lock = new CCriticalSection();

        public DeviceRegistry()
        {
        }

        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Returns the hub these devices belong to
        /// </summary>
        /// <returns></returns>
        public HeatmiserHub GetHub()
        {
            return _hub;
        }

        /// <summary>
        /// Setter for the _hub 
        /// </summary>
        /// <param name="hub"></param>
        public void SetHub(HeatmiserHub hub)
        {
            _hub = hub;
        }

        /// <summary>
        /// Registers a device to the hub using its friendly name
        /// </summary>
        /// <param name="device"></param>
        public void RegisterDevice(AHeatmiserBaseDevice device)
        {
            // Devices are keyed and matched by name, so an unnamed device cannot be linked to a
            // zone.
            if (string.IsNullOrEmpty(device.DeviceName))
            {
                Log.LogError(LibraryName, "RegisterDevice",
                    "No device name was provided");
                return;
            }

            // Zones are looked up in the hub's polled data, so registration needs at least one
            // poll to have completed.
            if (GetHub().CurrentData == null)
            {
                Log.LogError(LibraryName, "RegisterDevice",
                    "{0} - No data found on {1}",
                    device.DeviceName, GetHub().HubId);
                return;
            }

            try
            {
                _lock.Enter();

                //Quickly check that the device has not already been registered
                if (_devices.ContainsKey(device.DeviceName))
                {
                    Log.LogError(LibraryName, "RegisterDevice",
                        "Device {0} already connected",
                        device.DeviceName);
                    return;
                }

                //Start iterating through the device list to find our matching zone
                foreach (var heatmiserDevice in GetHub().CurrentData.Devices)
                {
                    // Zone names from the hub may carry trailing spaces, and they are trimmed
                    // before comparing with the device name.
                    if (heatmiserDevice.ZoneName.TrimEnd() != device.DeviceName) continue;

                    //Add this device to a list of registered devices connected to this hub
                    _devices.Add(device.DeviceName, device);
                    device.Registered = true;
                    device.ApiCommunication = GetHub().ApiCommunication;
                    // The engineer data is indexed by the untrimmed zone name as the hub reports
                    // it, not by the device name.
                    device.DeviceEngineerData = GetHub().ZonesEngineerData[heatmiserDevice.ZoneName];
                    device.GlobalHubData = GetHub().GlobalHubData;
                    device.DeviceData = heatmiserDevice;

                    Log.LogInfo(LibraryName, "RegisterDevice",
                        "Device {0} linked to {1}",
                        device.DeviceName, GetHub().HubId);

                    // Stops at the first matching zone, so a duplicate zone name links only to the
                    // first zone found.
                    return;
                }

                //Failed to find the device specified
                Log.LogError(LibraryName, "RegisterDevice",
                    "{0} does not recognise device {1} - Check Heatmiser app setup",
                    GetHub().HubId, device.DeviceName);
            }
            catch (Exception ex)
            {
                Log.LogError(LibraryName, "RegisterDevice", "Error registering device {0}: {1}", device.DeviceName, ex.Message);
            }
            finally
            {
                // Runs on every path, including the early returns inside the try block, so the
                // lock is always released.
                _lock.Leave();
            }
        }

        /// <summary>
        /// Called to update the devices with new data pollled from the cloud servers.
        /// </summary>
        public void RefreshDeviceData()
        {
            // Holds the lock, as registration does, and it reads only zones already present in
            // the hub's current data.
            try
            {
                _lock.Enter();
                foreach (var device in GetHub().CurrentData.Devices)
                {
                    // Zones with no registered device are skipped, so devices added later get data on
                    // the next refresh.
                    if (!_devices.ContainsKey(device.ZoneName.TrimEnd()))
                    {
                        continue;
                    }

                    // Replaces the data references on each registered device with those from the
                    // latest poll.
                    _devices[device.ZoneName.TrimEnd()].DeviceEngineerData = GetHub().ZonesEngineerData[device.ZoneName];
                    _devices[device.ZoneName.TrimEnd()].GlobalHubData = GetHub().GlobalHubData;
                    _devices[device.ZoneName.TrimEnd()].DeviceData = device;
                }
            }
            finally
            {
                _lock.Leave();
            }
        }

        #endregion
    
        #region IDisposable Members

        /// <summary>
        /// Dispose any objects not handled by the garbage collector here
        /// </summary>
        public void Dispose()
        {
            if (_lock != null)
            {
                _lock.Dispose();
                _lock = null;
            }
        }

        #endregion
    }

    #endregion
}
