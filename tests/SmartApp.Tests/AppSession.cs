using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading;
using Microsoft.AspNetCore.Builder;
using SmartApp.Server;
using Xunit;

namespace SmartApp.Tests
{
    [CollectionDefinition("App", DisableParallelization = true)]
    public class AppCollection
    {
    }

    /// <summary>
    /// The app started as the README starts it (the head's program, a new data folder) against the
    /// server replacement run in-process; the test acts through the console screen's commands.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        static readonly TimeSpan Bound = TimeSpan.FromSeconds(20);
        static readonly HttpClient Http = new HttpClient();

        readonly StringBuilder _output = new StringBuilder();
        Process _process;

        public WebApplication Server { get; }
        public ServerState State => Server.State();
        public string Url { get; }
        public string DataFolder { get; }

        public AppSession()
        {
            Server = SmartAppServer.StartAsync().GetAwaiter().GetResult();
            Url = Server.Urls.First();
            DataFolder = TestData.NewFolder();
            Start();
        }

        /// <summary>Starts the head, again after Restart, with the same data folder.</summary>
        void Start()
        {
            var head = Path.Combine(AppContext.BaseDirectory, "SmartApp.Headless.dll");
            var info = new ProcessStartInfo("dotnet", $"\"{head}\" --server {Url}")
            {
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                UseShellExecute = false,
            };
            info.Environment["SMARTAPP_DATA"] = DataFolder;
            _process = Process.Start(info);
            _process.OutputDataReceived += (s, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.ErrorDataReceived += (s, e) => { lock (_output) { _output.AppendLine(e.Data); } };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public void Restart()
        {
            Stop();
            lock (_output)
            {
                _output.Clear();
            }
            Start();
        }

        public string Output
        {
            get
            {
                lock (_output)
                {
                    return _output.ToString();
                }
            }
        }

        /// <summary>The last screen the console wrote.</summary>
        public string Screen
        {
            get
            {
                var output = Output;
                var at = output.LastIndexOf("----------------");
                return at < 0 ? "" : output.Substring(at);
            }
        }

        public void Send(string command)
        {
            _process.StandardInput.WriteLine(command);
            _process.StandardInput.Flush();
        }

        /// <summary>Another seeded user's call to the server's API (password: name + "123"); returns the result.</summary>
        public JsonNode Api(string user, HttpMethod method, string path, HttpContent content = null)
        {
            var login = Http.PostAsync(Url + "/api/users/login", Json($"{{\"username\":\"{user}\",\"password\":\"{user}123\"}}")).Result;
            var request = new HttpRequestMessage(method, Url + path) { Content = content };
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", (string)JsonNode.Parse(login.Content.ReadAsStringAsync().Result)["result"]["token"]);
            var response = Http.Send(request);
            Assert.True(response.IsSuccessStatusCode, path);
            return JsonNode.Parse(response.Content.ReadAsStringAsync().Result)["result"];
        }

        public static StringContent Json(string json) => new StringContent(json, Encoding.UTF8, "application/json");

        /// <summary>Signs in on the login page as a user would, and waits for the home page.</summary>
        public void Login(string username, string password)
        {
            WaitForScreen("#LoginButton");
            Send("type Username " + username);
            Send("type Password " + password);
            WaitForScreen(s => Line(s, "#LoginButton").Length > 0 && !Line(s, "#LoginButton").Contains("disabled"));
            Send("tap LoginButton");
            WaitForScreen("page: RootPage");
        }

        /// <summary>A value the app keeps in its preferences file ("" while unset or being written).</summary>
        public string Preference(string key)
        {
            try
            {
                return JsonNode.Parse(File.ReadAllText(Path.Combine(DataFolder, "preferences.json")))[key]?.ToString() ?? "";
            }
            catch (Exception e) when (e is IOException || e is JsonException)
            {
                return "";
            }
        }

        /// <summary>The screen's line of the element with that x:Name (given with its #).</summary>
        public static string Line(string screen, string name)
        {
            foreach (var line in screen.Split('\n'))
            {
                if (line.Contains(name + " ") || line.TrimEnd().EndsWith(name))
                {
                    return line;
                }
            }
            return "";
        }

        /// <summary>Waits, within a bound, until the last screen shows what the condition asks.</summary>
        public string WaitForScreen(Func<string, bool> condition) => Wait(() => Screen, condition);

        public string WaitForScreen(string text) => WaitForScreen(s => s.Contains(text));

        /// <summary>Waits until the whole output (screens and device lines) holds the text.</summary>
        public void WaitForOutput(string text) => Wait(() => Output, o => o.Contains(text));

        public void WaitUntil(Func<bool> condition) => Wait(() => "", _ => condition());

        string Wait(Func<string> read, Func<string, bool> condition)
        {
            var watch = Stopwatch.StartNew();
            while (true)
            {
                var value = read();
                if (condition(value))
                {
                    return value;
                }
                if (watch.Elapsed > Bound)
                {
                    throw new TimeoutException("gave up waiting; the app wrote:\n" + Output);
                }
                Thread.Sleep(50);
            }
        }

        void Stop()
        {
            if (!_process.HasExited)
            {
                _process.Kill(true);
            }
            _process.WaitForExit();
        }

        public void Dispose()
        {
            Stop();
            Server.StopAsync().GetAwaiter().GetResult();
        }
    }
}
