// Stand-in for the Crestron processor API (Crestron.Logos.SplusObjects): the SIMPL+ runtime types
// the compiled user modules call. Each output writes its first value and every change after it to
// standard output as "<instance name> <signal name> = <value>".
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;

namespace Crestron.Logos.SplusObjects
{
    public enum CrestronStringEncoding
    {
        eEncodingASCII = 1,
        eEncodingUTF16 = 2,
    }

    public class SplusExecutionContext
    {
        public int SourceCodeLine { get; set; }
    }

    public class SignalEventArgs : EventArgs
    {
    }

    public class InputChangeHandlerWrapper
    {
        private readonly Func<object, object> _handler;

        public InputChangeHandlerWrapper(Func<object, object> handler, bool isLastHandler)
        {
            _handler = handler;
        }

        internal void Run(SignalEventArgs args)
        {
            _handler(args);
        }
    }

    public abstract class SplusObject
    {
        private Dictionary<object, string> _names;

        protected Dictionary<uint, DigitalInput> m_DigitalInputList = new Dictionary<uint, DigitalInput>();
        protected Dictionary<uint, AnalogInput> m_AnalogInputList = new Dictionary<uint, AnalogInput>();
        protected Dictionary<uint, DigitalOutput> m_DigitalOutputList = new Dictionary<uint, DigitalOutput>();
        protected Dictionary<uint, AnalogOutput> m_AnalogOutputList = new Dictionary<uint, AnalogOutput>();
        protected Dictionary<uint, StringOutput> m_StringOutputList = new Dictionary<uint, StringOutput>();
        protected Dictionary<uint, object> m_ParameterList = new Dictionary<uint, object>();
        protected SplusStructureBase NVRAM;

        protected SplusObject(string instanceName, string referenceId, CrestronStringEncoding encoding)
        {
            InstanceName = instanceName;
        }

        public string InstanceName { get; private set; }

        public virtual void LogosSplusInitialize()
        {
        }

        public virtual void LogosSimplSharpInitialize()
        {
        }

        public virtual object FunctionMain(object obj)
        {
            return obj;
        }

        protected SplusExecutionContext SplusThreadStartCode(SignalEventArgs args)
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusSimplSharpDelegateThreadStartCode()
        {
            return new SplusExecutionContext();
        }

        protected SplusExecutionContext SplusFunctionMainStartCode()
        {
            return new SplusExecutionContext();
        }

        protected void ObjectCatchHandler(Exception exception)
        {
            Console.WriteLine("{0}: exception in module: {1}", InstanceName, exception);
        }

        protected void ObjectFinallyHandler()
        {
        }

        protected void ObjectFinallyHandler(SignalEventArgs args)
        {
        }

        protected void Print(string text)
        {
            Console.Write(text);
        }

        /// <summary>
        /// The signals of this module by field name ("ZONENAME[2]" for an item of an InOutArray).
        /// </summary>
        internal Dictionary<object, string> SignalNames()
        {
            if (_names != null)
            {
                return _names;
            }

            var names = new Dictionary<object, string>();
            for (var type = GetType(); type != typeof(SplusObject); type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    var value = field.GetValue(this);
                    if (value is Signal)
                    {
                        names[value] = field.Name;
                    }
                    else if (value is IInOutArray)
                    {
                        var items = ((IInOutArray)value).Items();
                        for (var i = 1; i < items.Length; i++)
                        {
                            if (items[i] != null)
                            {
                                names[items[i]] = string.Format("{0}[{1}]", field.Name, i);
                            }
                        }
                    }
                }
            }

            _names = names;
            return names;
        }
    }

    /// <summary>An input, output or parameter of a module.</summary>
    public abstract class Signal
    {
        private readonly object _sync = new object();
        private readonly List<string> _written = new List<string>();
        private string _value;

        protected Signal(uint index, SplusObject owner)
        {
            Index = index;
            Owner = owner;
        }

        public uint Index { get; private set; }
        public SplusObject Owner { get; private set; }

        /// <summary>The last value written, as text; null before the first.</summary>
        public string Text
        {
            get { lock (_sync) { return _value; } }
        }

        /// <summary>Every value written, in order, as text.</summary>
        public string[] Written
        {
            get { lock (_sync) { return _written.ToArray(); } }
        }

        /// <summary>Keeps the value and writes it to standard output when it is the first or a change.</summary>
        protected void Report(string value)
        {
            lock (_sync)
            {
                _written.Add(value);
                if (_value == value)
                {
                    return;
                }

                _value = value;
                string name;
                Owner.SignalNames().TryGetValue(this, out name);
                Console.WriteLine("{0} {1} = {2}", Owner.InstanceName, name ?? "signal " + Index, value);
            }
        }
    }

    public class DigitalInput : Signal
    {
        public DigitalInput(uint index, SplusObject owner) : base(index, owner)
        {
            OnDigitalPush = new List<InputChangeHandlerWrapper>();
        }

        public List<InputChangeHandlerWrapper> OnDigitalPush { get; private set; }

        public ushort Value { get; private set; }

        /// <summary>Host side: sets the input; a rising edge runs the push handlers.</summary>
        public void Set(ushort value)
        {
            var rising = Value == 0 && value != 0;
            Value = value;
            if (rising)
            {
                foreach (var handler in OnDigitalPush)
                {
                    handler.Run(new SignalEventArgs());
                }
            }
        }
    }

    public class AnalogInput : Signal
    {
        public AnalogInput(uint index, SplusObject owner) : base(index, owner)
        {
            OnAnalogChange = new List<InputChangeHandlerWrapper>();
        }

        public List<InputChangeHandlerWrapper> OnAnalogChange { get; private set; }

        public ushort UshortValue { get; private set; }

        public int IntValue
        {
            get { return (short)UshortValue; }
        }

        /// <summary>Host side: sets the input; a change runs the change handlers.</summary>
        public void Set(ushort value)
        {
            if (value == UshortValue)
            {
                return;
            }

            UshortValue = value;
            foreach (var handler in OnAnalogChange)
            {
                handler.Run(new SignalEventArgs());
            }
        }
    }

    public class DigitalOutput : Signal
    {
        private ushort _value;

        public DigitalOutput(uint index, SplusObject owner) : base(index, owner)
        {
        }

        public ushort Value
        {
            get { return _value; }
            set
            {
                _value = (ushort)(value != 0 ? 1 : 0);
                Report(_value.ToString());
            }
        }
    }

    public class AnalogOutput : Signal
    {
        private ushort _value;

        public AnalogOutput(uint index, SplusObject owner) : base(index, owner)
        {
        }

        public ushort Value
        {
            get { return _value; }
            set
            {
                _value = value;
                Report(value.ToString());
            }
        }
    }

    public class StringOutput : Signal
    {
        private readonly CrestronString _text;

        public StringOutput(uint index, SplusObject owner) : base(index, owner)
        {
            _text = new CrestronString(CrestronStringEncoding.eEncodingASCII, int.MaxValue, owner, Report);
        }

        public void UpdateValue(CrestronString value)
        {
            _text.UpdateValue(value);
        }

        public static explicit operator CrestronString(StringOutput output)
        {
            return output._text;
        }
    }

    public class StringParameter : Signal
    {
        private string _value = string.Empty;

        public StringParameter(uint index, SplusObject owner) : base(index, owner)
        {
        }

        /// <summary>Host side: the value the program gives the module.</summary>
        public void Set(string value)
        {
            _value = value ?? string.Empty;
        }

        public override string ToString()
        {
            return _value;
        }
    }

    public class UShortParameter : Signal
    {
        public UShortParameter(uint index, SplusObject owner) : base(index, owner)
        {
        }

        public ushort Value { get; set; }
    }

    internal interface IInOutArray
    {
        object[] Items();
    }

    /// <summary>An array of signals indexed from 1.</summary>
    public class InOutArray<T> : IInOutArray where T : class
    {
        private readonly T[] _items;

        public InOutArray(int size, SplusObject owner)
        {
            _items = new T[size + 1];
        }

        public T this[int index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        public T this[uint index]
        {
            get { return _items[index]; }
            set { _items[index] = value; }
        }

        object[] IInOutArray.Items()
        {
            return _items;
        }
    }

    public class CrestronString
    {
        private readonly int _maxLength;
        private readonly Action<string> _changed;
        private string _value = string.Empty;

        public CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner)
            : this(encoding, maxLength, owner, null)
        {
        }

        internal CrestronString(CrestronStringEncoding encoding, int maxLength, SplusObject owner, Action<string> changed)
        {
            _maxLength = maxLength;
            _changed = changed;
        }

        /// <summary>Keeps at most the maximum length of the value.</summary>
        public void UpdateValue(string value)
        {
            value = value ?? string.Empty;
            _value = value.Length > _maxLength ? value.Substring(0, _maxLength) : value;
            if (_changed != null)
            {
                _changed(_value);
            }
        }

        public void UpdateValue(CrestronString value)
        {
            UpdateValue(value.ToString());
        }

        public static explicit operator CrestronString(string value)
        {
            var text = new CrestronString(CrestronStringEncoding.eEncodingASCII, value.Length, null);
            text.UpdateValue(value);
            return text;
        }

        public override string ToString()
        {
            return _value;
        }
    }

    [AttributeUsage(AttributeTargets.Class)]
    public class SplusStructAttribute : Attribute
    {
        public SplusStructAttribute(int index, bool isNonVolatile, bool isStatic)
        {
        }
    }

    /// <summary>The module's NVRAM structure; nothing is kept across restarts in this stand-in.</summary>
    public class SplusStructureBase
    {
        public SplusStructureBase(SplusObject caller)
        {
        }

        public void PopulateCustomAttributeList(bool isNonVolatile)
        {
        }
    }

    public class SocketInfo
    {
        public SocketInfo(int index, SplusObject owner)
        {
        }

        public string ResolveHostName(string hostName)
        {
            return Dns.GetHostAddresses(hostName)[0].ToString();
        }
    }

    public static class InitialParametersClass
    {
        public static Func<string, string> ResolveHostName;
    }

    public static class Functions
    {
        public static bool TestForTrue(int value)
        {
            return value != 0;
        }

        public static int BoolToInt(bool value)
        {
            return value ? 1 : 0;
        }
    }
}
