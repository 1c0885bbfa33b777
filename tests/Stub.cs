/*
 * Runs a named assembly from the test output folder under dotnet as a child process and collects
 * its standard output. The constructor blocks until the ready text appears in that output, or
 * until Ui.Until times out after 20 seconds. Dispose kills the process and waits for it to exit.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Jaldara.Tests
{
    /// <summary>
    /// A stand-in of stubs/ run as its own process from the tests' output folder.
    /// </summary>
    public sealed class Stub : IDisposable
    {
        readonly Process process;
        readonly StringBuilder output = new StringBuilder();

        public Stub(string name, string args, string ready)
        {
            // The name is given without its extension, and ".dll" is appended here.
            process = Process.Start(new ProcessStartInfo("dotnet", $"{Path.Combine(AppContext.BaseDirectory, name)}.dll {args}")
            {
                RedirectStandardOutput = true,
            });
            // The handler runs on another thread, so writes and reads of the buffer share one
            // lock.
            process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
            process.BeginOutputReadLine();
            Ui.Until(() => Output.Contains(ready));
        }

        public string Output
        {
            get { lock (output) return output.ToString(); }
        }

        public void Dispose()
        {
            process.Kill();
            process.WaitForExit();
        }
    }
}
