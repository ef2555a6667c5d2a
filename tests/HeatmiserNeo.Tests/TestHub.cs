using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Crestron.Logos.SplusObjects;
using NeoHub;
using UserModule_HEATMISERNEO_HUB_V5_01;

namespace HeatmiserNeo.Tests
{
    /// <summary>
    /// A hub module started as the processor starts it, with its own neoHub stand-in on a loopback
    /// address of its own (the port is fixed) and a hub id of its own (hubs are process-wide).
    /// </summary>
    public sealed class TestHub
    {
        public const string Token = "secret";
        private static int _next = 10;

        public TestHub(ushort pollFrequency = 6000, string apiKey = Token, bool withNeoHub = true, string offlineKey = "ABCD-EFGH",
            string dataFile = null)
        {
            var n = Interlocked.Increment(ref _next);
            Address = "127.0.0." + n;
            HubId = "hub" + n;
            if (withNeoHub)
            {
                NeoHub = new NeoHubServer(Address, Token, dataFile ?? DataFile);
            }

            Module = Start<UserModuleClass_HEATMISERNEO_HUB_V5_01>("hub", "IPADDRESS", Address, "OPTIONALOFFLINEKEY", offlineKey,
                "APIKEY", apiKey, "HUBID", HubId, "POLLFREQUENCY", pollFrequency.ToString());
        }

        /// <summary>A hub connected to its neoHub stand-in, shared by the tests that only send commands.</summary>
        public static TestHub Shared
        {
            get { return SharedHub.Value; }
        }

        private static readonly Lazy<TestHub> SharedHub = new Lazy<TestHub>(() => new TestHub().Connected());

        /// <summary>Starts a module as the processor does, with parameters given as name, value, ...</summary>
        public static T Start<T>(string instanceName, params string[] parameters) where T : SplusObject
        {
            var module = (T)Activator.CreateInstance(typeof(T), instanceName, "1", CrestronStringEncoding.eEncodingASCII);
            module.LogosSplusInitialize();
            for (var i = 0; i < parameters.Length; i += 2)
            {
                module.SetParameter(parameters[i], parameters[i + 1]);
            }

            module.Start();
            return module;
        }

        /// <summary>Raises an input, asserts what the neoHub receives and waits for the reply on LATESTMESSAGE$.</summary>
        public void AssertCommand(SplusObject module, Action input, string sent, string reply)
        {
            WaitForWrite(module, "LATESTMESSAGE__DOLLAR__", reply, () => Xunit.Assert.Equal(new[] { sent }, Sent(input)));
        }

        public static string DataFile
        {
            get { return Path.Combine(AppContext.BaseDirectory, "hub.json"); }
        }

        public string Address { get; private set; }
        public string HubId { get; private set; }
        public NeoHubServer NeoHub { get; private set; }
        public UserModuleClass_HEATMISERNEO_HUB_V5_01 Module { get; private set; }

        /// <summary>Pushes INITIALISEHUB and waits for the first poll's data.</summary>
        public TestHub Connected()
        {
            Module.Push("INITIALISEHUB");
            WaitFor(() => Module.Output("ISINITIALISED_FB") == "1");
            return this;
        }

        /// <summary>Raises an input and waits until the neoHub stand-in has the commands it sends.</summary>
        public string[] Sent(Action input, int count = 1)
        {
            var before = NeoHub.Received.Count;
            input();
            WaitFor(() => NeoHub.Received.Count >= before + count);
            return NeoHub.Received.Skip(before).ToArray();
        }

        /// <summary>Raises an input and waits until the output has been written the value since.</summary>
        public static void WaitForWrite(SplusObject module, string output, string value, Action input)
        {
            var before = module.Written(output).Length;
            input();
            WaitFor(() => module.Written(output).Skip(before).Contains(value));
        }

        public static void WaitFor(Func<bool> condition, int milliseconds = 10000)
        {
            var clock = Stopwatch.StartNew();
            while (!condition())
            {
                if (clock.ElapsedMilliseconds > milliseconds)
                {
                    throw new TimeoutException("The condition was not met in time");
                }

                Thread.Sleep(10);
            }
        }
    }
}
