using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Cyrania.Tests
{
    /// <summary>
    /// Runs the server stand-in and the device stand-in as child processes, as a user would: one
    /// app start is one device process, with its own empty data folder unless one is handed on.
    /// </summary>
    public sealed class Phone : IDisposable
    {
        internal static readonly string Root = FindRoot();
        readonly Process _server;
        readonly List<string> _serverOutput = new List<string>();

        public string ServerUrl { get; }

        public string DataDir { get; } = Path.Combine(Path.GetTempPath(), "cyrania-test-" + Guid.NewGuid().ToString("N"));

        /// <summary>Optional device flags added to each start, e.g. "--settings FILE".</summary>
        public string ExtraArgs { get; set; }

        public Phone() : this(null) { }

        /// <summary>A server stand-in seeded from the given file instead of its seed.json.</summary>
        public Phone(string seedFile)
        {
            _server = Start(Dll("stubs/TicketServer", "TicketServer"), "--urls http://127.0.0.1:0" + (seedFile == null ? "" : $" --seed \"{seedFile}\""));
            string line;
            while ((line = _server.StandardOutput.ReadLine()) != null)
            {
                var m = Regex.Match(line, @"listening on (http://\S+)");
                if (m.Success)
                {
                    ServerUrl = m.Groups[1].Value.TrimEnd('/') + "/";
                    break;
                }
            }
            if (ServerUrl == null)
                throw new InvalidOperationException("the server stand-in did not start");
            new System.Threading.Thread(() =>
            {
                string more;
                while ((more = _server.StandardOutput.ReadLine()) != null)
                    lock (_serverOutput) _serverOutput.Add(more);
            }) { IsBackground = true }.Start();
        }

        /// <summary>What the server stand-in has printed since it started listening.</summary>
        public string ServerLog
        {
            get { lock (_serverOutput) return string.Join("\n", _serverOutput); }
        }

        /// <summary>
        /// Starts the app on a new device process, runs the commands and returns what each one
        /// showed: [0] is the start screen, [i] the answer to command i.
        /// </summary>
        public string[] Run(params string[] commands)
        {
            return RunLive(commands);
        }

        /// <summary>
        /// Like Run, but a command may be a Func&lt;string, string&gt;: once the commands before it are
        /// sent, it is asked with what the device has printed so far, again until it answers
        /// non-null (up to 60 s); e.g. to type a code the server stand-in prints on ServerLog, or to
        /// change the server's state once a screen is shown.
        /// </summary>
        public string[] RunLive(params object[] commands)
        {
            var device = Start(Dll("stubs/Device", "Device"), $"--server {ServerUrl} --data {DataDir} {ExtraArgs}");
            var output = new System.Text.StringBuilder();
            var reader = new System.Threading.Thread(() =>
            {
                string line;
                while ((line = device.StandardOutput.ReadLine()) != null)
                    lock (output) output.Append(line).Append('\n');
            });
            reader.Start();
            foreach (var command in commands)
            {
                var late = command as Func<string, string>;
                string text = late == null ? (string)command : null;
                for (var until = DateTime.Now.AddSeconds(60); text == null && DateTime.Now < until; System.Threading.Thread.Sleep(100))
                {
                    string shown;
                    lock (output) shown = output.ToString();
                    text = late(shown);
                }
                device.StandardInput.WriteLine(text ?? "screen");
                device.StandardInput.Flush();
            }
            device.StandardInput.WriteLine("quit");
            device.StandardInput.Close();
            reader.Join(60000);
            device.WaitForExit(60000);
            return Regex.Split(output.ToString(), @"^> .*$", RegexOptions.Multiline).Take(commands.Length + 1).ToArray();
        }

        /// <summary>The first screen after the splash, terms accepted: the Welcome screen.</summary>
        public static readonly string[] ToWelcome = { "dialog Not Now", "wait 1800", "check chkIagree", "tap btnAccept" };

        /// <summary>From a fresh start to a signed-in Home.</summary>
        public static string[] SignIn(string email, string password, params string[] then)
        {
            return ToWelcome.Concat(new[] { "tap welcomeloginbtn", "type useremail " + email, "type userpassword " + password, "tap loginbtn", "wait 500" }).Concat(then).ToArray();
        }

        public void Dispose()
        {
            try { _server.Kill(true); } catch (InvalidOperationException) { }
            try { Directory.Delete(DataDir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        static Process Start(string dll, string args)
        {
            var info = new ProcessStartInfo("dotnet", $"\"{dll}\" {args}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
                UseShellExecute = false,
                WorkingDirectory = Path.GetDirectoryName(dll)
            };
            return Process.Start(info);
        }

        static string Dll(string project, string name)
        {
            var bin = Path.Combine(Root, project, "bin");
            return Directory.GetFiles(bin, name + ".dll", SearchOption.AllDirectories)
                .OrderByDescending(File.GetLastWriteTimeUtc).First();
        }

        static string FindRoot()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "Cyrania.sln")))
                dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("Cyrania.sln not found");
        }
    }
}
