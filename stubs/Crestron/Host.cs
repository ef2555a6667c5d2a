// Stand-in for the Crestron processor (the host side): what the processor does with a module once
// it has created it and called LogosSplusInitialize - set parameters, start it, raise inputs and
// read outputs, each signal found by the module's field name.
using System;
using System.Linq;

namespace Crestron.Logos.SplusObjects
{
    public static class SplusHost
    {
        public static void SetParameter(this SplusObject module, string name, string value)
        {
            var parameter = Find(module, name);
            if (parameter is UShortParameter)
            {
                ((UShortParameter)parameter).Value = ushort.Parse(value);
            }
            else
            {
                ((StringParameter)parameter).Set(value);
            }
        }

        public static void Start(this SplusObject module)
        {
            module.LogosSimplSharpInitialize();
            module.FunctionMain(null);
        }

        /// <summary>Pushes and releases a digital input.</summary>
        public static void Push(this SplusObject module, string name)
        {
            var input = (DigitalInput)Find(module, name);
            input.Set(1);
            input.Set(0);
        }

        public static void SetAnalog(this SplusObject module, string name, ushort value)
        {
            ((AnalogInput)Find(module, name)).Set(value);
        }

        /// <summary>The output's last value as text, null before the first.</summary>
        public static string Output(this SplusObject module, string name)
        {
            return Find(module, name).Text;
        }

        /// <summary>Every value written to the output, in order.</summary>
        public static string[] Written(this SplusObject module, string name)
        {
            return Find(module, name).Written;
        }

        private static Signal Find(SplusObject module, string name)
        {
            var found = module.SignalNames().FirstOrDefault(pair => pair.Value == name).Key;
            if (found == null)
            {
                throw new ArgumentException(string.Format("{0} has no signal {1}", module.InstanceName, name));
            }

            return (Signal)found;
        }
    }
}
