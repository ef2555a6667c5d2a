// The host's part, as the processor does it: creates one module of each kind, sets parameters,
// starts the modules and raises inputs, each read as a line from standard input:
//   <instance> <PARAMETER> <value>   before "start": sets a parameter
//   start                            runs LogosSimplSharpInitialize and FunctionMain of each module
//   <instance> <INPUT>               pushes and releases a digital input
//   <instance> <INPUT> <value>       sets an analog input
// End of input ends the program. Outputs are written to standard output as they change.
using System;
using System.Collections.Generic;
using Crestron.Logos.SplusObjects;
using UserModule_HEATMISERNEO_HELPER_ZENVATIX__V5_01;
using UserModule_HEATMISERNEO_HUB_V5_01;
using UserModule_HEATMISERNEO_PLUG_ZENVATIX__V5_01;
using UserModule_HEATMISERNEO_STAT_ZENVATIX__V5_01;

namespace Example
{
    public static class Program
    {
        public static void Main()
        {
            const CrestronStringEncoding ascii = CrestronStringEncoding.eEncodingASCII;
            var modules = new Dictionary<string, SplusObject>
            {
                { "hub", new UserModuleClass_HEATMISERNEO_HUB_V5_01("hub", "1", ascii) },
                { "stat", new UserModuleClass_HEATMISERNEO_STAT_ZENVATIX__V5_01("stat", "2", ascii) },
                { "plug", new UserModuleClass_HEATMISERNEO_PLUG_ZENVATIX__V5_01("plug", "3", ascii) },
                { "helper", new UserModuleClass_HEATMISERNEO_HELPER_ZENVATIX__V5_01("helper", "4", ascii) },
            };
            foreach (var module in modules.Values)
            {
                module.LogosSplusInitialize();
            }

            var started = false;
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
                try
                {
                    if (words.Length == 1 && words[0] == "start" && !started)
                    {
                        started = true;
                        foreach (var module in modules.Values)
                        {
                            module.Start();
                        }
                    }
                    else if (words.Length == 3 && !started)
                    {
                        modules[words[0]].SetParameter(words[1], words[2]);
                    }
                    else if (words.Length == 2 && started)
                    {
                        modules[words[0]].Push(words[1]);
                    }
                    else if (words.Length == 3 && started)
                    {
                        modules[words[0]].SetAnalog(words[1], ushort.Parse(words[2]));
                    }
                    else if (words.Length > 0)
                    {
                        Console.WriteLine("example: not understood: " + line);
                    }
                }
                catch (Exception ex) when (ex is KeyNotFoundException || ex is ArgumentException || ex is FormatException || ex is InvalidCastException)
                {
                    Console.WriteLine("example: " + ex.Message);
                }
            }
        }
    }
}
