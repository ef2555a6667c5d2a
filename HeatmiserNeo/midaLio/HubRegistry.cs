using System;
using System.Collections.Generic;

using Crestron.SimplSharp;
using Zenvatix.SimplSharp.HeatmiserNeo;

namespace midaLio
{
    #region Core Classes | Symbols

    /// <summary>
    /// CTor Cache Class.
    /// </summary>
    internal static class HubRegistry
    {
        #region PRIVATE MEMBERS

        /// <summary>
        /// Created once by EnsureLicence and shared by all hubs in the process.
        /// </summary>
        private static LicenceManager2 _licence;

        private static CCriticalSection _lock = new CCriticalSection();

        /// <summary>
        /// Keyed by hubId, and all access to it goes through _lock.
        /// </summary>
        private static readonly Dictionary<string, HeatmiserHub> Hubs = new Dictionary<string, HeatmiserHub>();
        private static readonly string LibraryName = "HeatmiserLinkReference";


        #endregion

        #region PUBLIC METHODS

        /// <summary>
        /// Returns whether the library is licensed and allowed to run.
        /// </summary>
        /// <returns></returns>
        public static bool IsLicensed()
        {
            // Assumes EnsureLicence has already run, because _licence is null until then.
            return _licence.IsValid();
        }

        /// <summary>
        /// Returns whether the library is currently running in trial (Demo).
        /// </summary>
        /// <returns></returns>
        public static bool IsInTrial()
        {
            return _licence.IsTrial();
        }

        /// <summary>
        /// This is used for reporting and management purposes to report how many devices, and which device IPIDs, are using the library
        /// </summary>
        /// <returns></returns>
        public static int HubCount()
        {
            try
            {
                _lock.Enter();
                return Hubs.Count;
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// This is used for reporting purposes to report how many devices, and which device IPIDs, are using the library
        /// </summary>
        /// <returns></returns>
        public static IEnumerable<HeatmiserHub> GetHubs()
        {
            try
            {
                _lock.Enter();
                // Returns a copy, so callers can iterate it after the lock has been released.
                return new List<HeatmiserHub>(Hubs.Values);
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// Adds a Heatmiser Hub object to a static Collection as a Cache (avoid CTor issues by instantiating from a separate thread) 
        /// and instantiates the licence requirements if not already done
        /// </summary>
        /// <param name="hubId"></param>
        /// <param name="newHub"></param>
        /// <param name="offlineKey"></param>
        public static void AddHub(string hubId, HeatmiserHub newHub, string offlineKey)
        {
            // The licence is created before any key is applied, because ApplyOfflineKey reads
            // _licence.
            EnsureLicence();

            // "Default" is treated the same as an empty key, and no key is applied for either.
            if (offlineKey != "Default" && !string.IsNullOrEmpty(offlineKey))
            {
                ApplyOfflineKey(offlineKey);
            }

            if (string.IsNullOrEmpty(hubId))
            {
                Log.LogError(LibraryName, "AddHubToDictionary", "A HubId is required");
                return;
            }

            try
            {
                _lock.Enter();
                if (Hubs.ContainsKey(hubId))
                {
                    Log.LogError(LibraryName, "AddHubToDictionary",
                        "HubId already exists, must use unique hubIds");
                }

                Hubs.Add(hubId, newHub);
            }
            catch (Exception ex)
            {
                Log.LogError(LibraryName, "AddHubToDictionary",
                    "{0} - Error adding hub: {1}",
                    hubId, ex.Message);
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// Removes a hub connection from the Dictionary
        /// </summary>
        /// <param name="hubId"></param>
        public static void RemoveHub(string hubId)
        {
            try
            {
                _lock.Enter();
                Hubs.Remove(hubId);

                // Resources are released only when the last hub has been removed.
                if (Hubs.Count != 0) return;

                //This is the last instance to be removed from the collection so we dispose the object
                ReleaseResources();
            }
            catch (Exception ex)
            {
                Log.LogError(LibraryName, "RemoveHubFromDictionary", ex.Message);
                return;
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// Maps a numeric device type to a display name, and any unlisted type returns a generic
        /// text that includes the number.
        /// </summary>
        public static string GetDeviceTypeName(int deviceType)
        {
            switch (deviceType)
            {
                case 1:
                    return "TCM";
                case 2:
                    return "Wi-Fi Stat";
                case 3:
                    return "Coolswitch";
                case 4:
                    return "TCM-RH";
                case 5:
                    return "WDS";
                case 6:
                    return "Neoplug";
                case 7:
                    return "Neoair";
                case 8:
                    return "Smart Stat HC";
                case 9:
                    return "NeoAir HW";
                case 10:
                    return "Repeater";
                case 11:
                    return "Neostat HC";
                case 12:
                    return "Neostat V2";
                case 13:
                    return "Neoair V2";
                case 14:
                    return "Remote Air Sensor";
                case 15:
                    return "Neoair V2 Combined Mode";
                case 16:
                    return "RF Switch WiFi";
                case 17:
                    return "Edge WiFi Thermostat";
                default:
                    return string.Format("Refer to docs: Type {0}", deviceType);
            }
        }

        #endregion

        #region PRIVATE METHODS

        /// <summary>
        /// Initialises the licence object for this library.
        /// This library requires a object so we configure it here.
        /// </summary>
        public static void EnsureLicence()
        {
            try
            {
                _lock.Enter();
                //Prepare our licence object
                if (_licence == null)
                {
                    var config = new LicenceConfig();
                    config.SetProductCode("PRODUCT_CODE_PLACEHOLDER");
                    config.SetProductName("HeatmiserNeo");
                    config.SetApiSecret("API_SECRET_PLACEHOLDER");
                    config.SetTestMode(false);
                    config.SetPersist(true);

                    _licence = new LicenceManager2(config);
                }
            }
            catch (Exception ex)
            {
                Log.LogError(LibraryName, "SetupLicencing", "Error setting up licencing: {0}",
                    ex.Message);
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// Applies an offline key via the licenceing object.
        /// </summary>
        /// <param name="offlineKey"></param>
        public static void ApplyOfflineKey(string offlineKey)
        {
            try
            {
                _lock.Enter();
                //We do not run again if we are already valid and out of trial
                if (IsLicensed() && !IsInTrial())
                {
                    return;
                }

                //Attempt to apply the key
                _licence.ApplyOfflineKey(offlineKey);
            }
            catch (Exception ex)
            {
                Log.LogError(LibraryName, "LicenceApplyOfflineKey", ex.Message);
            }
            finally
            {
                _lock.Leave();
            }
        }

        /// <summary>
        /// Dispose any objects not handled by the GC. The shared lock stays, so a hub can be added
        /// again later.
        /// </summary>
        public static void ReleaseResources()
        {
            if (_licence != null)
            {
                _licence.Dispose();
                _licence = null;
            }
        }
        #endregion
    }

    #endregion
}
