using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace HeatmiserNeo.Tests
{
    /// <summary>
    /// The example (the host's part) in a process of its own, for what is process-wide: the
    /// licence and the hub registry.
    /// </summary>
    public sealed class ExampleProcess : IDisposable
    {
        private readonly Process _process;
        private readonly StringBuilder _output = new StringBuilder();

        public ExampleProcess()
        {
            var start = new ProcessStartInfo(Environment.GetEnvironmentVariable("DOTNET_HOST_PATH") ?? "dotnet",
                Path.Combine(AppContext.BaseDirectory, "Example.dll"))
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            _process = Process.Start(start);
            _process.OutputDataReceived += (sender, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.BeginOutputReadLine();
        }

        public string Output
        {
            get { lock (_output) { return _output.ToString(); } }
        }

        public void Send(string lines)
        {
            _process.StandardInput.Write(lines);
            _process.StandardInput.Flush();
        }

        public void WaitFor(string text)
        {
            TestHub.WaitFor(() => Output.Contains(text));
        }

        /// <summary>Ends the input, waits for the program to end and returns all it wrote.</summary>
        public string Finish()
        {
            _process.StandardInput.Close();
            if (!_process.WaitForExit(10000))
            {
                throw new TimeoutException("The example did not end");
            }

            _process.WaitForExit();
            return Output;
        }

        public void Dispose()
        {
            if (!_process.HasExited)
            {
                _process.Kill();
            }

            _process.Dispose();
        }
    }
}
