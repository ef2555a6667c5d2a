using Crestron.SimplSharp;

namespace Zenvatix.SimplSharp.HeatmiserNeo
{
    /// <summary>
    /// Event handler for configuration options
    /// </summary>
    public delegate void ConfigurationHelperDelegate(SimplSharpString zone, ushort index);
}
