using System;
using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// Delegate for handling string events
    /// </summary>
    /// <param name="message"></param>
    public delegate void StringDisplayDelegate(SimplSharpString message);

    /// <summary>
    /// Delegate for handling integer events
    /// </summary>
    /// <param name="value"></param>
    public delegate void IntDisplayDelegate(ushort value);

    /// <summary>
    /// Hub status delegate
    /// </summary>
    /// <param name="away"></param>
    /// <param name="endDate"></param>
    public delegate void HubStatusDelegate(ushort away, SimplSharpString endDate);
}
