using System;
using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// Enum for setting the hub mode
    /// </summary>
    public enum HcMode : ushort
    {
        /// <summary>
        /// Default is zero, so an unset ushort input maps to Default rather than to a mode.
        /// </summary>
        Default = 0,
        Vent = 1,
        Auto = 2,
        Cooling = 3,
        Heating = 4
    }

    /// <summary>
    /// Enum for setting the current fan speed
    /// </summary>
    public enum FanSpeeds : ushort
    {
        /// <summary>
        /// Zero means Default, and Off is 1, so zero does not switch the fan off.
        /// </summary>
        Default = 0,
        Off = 1,
        Auto = 2,
        Low = 3,
        Med = 4,
        High = 5
    }
}
