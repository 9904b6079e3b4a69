using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;
using HeadlessHost;
using MadServer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxteRia.Mobile.Tests
{
    /// <summary>
    /// The phone's part for the tests: MadServer in this process as the app's proxy (its CA trusted
    /// for the fixture's lifetime), the headless platform, and the app's container built by App's
    /// static constructor as the program builds it.
    /// </summary>
    public sealed class AppFixture : IDisposable
    {
        public const string Unprotected = "0821234567";
        public const string Protected = "0837654321";
        public const string LowAirtime = "0719876543";

        readonly X509Store _store = new X509Store(StoreName.Root, StoreLocation.CurrentUser);

        public AppFixture()
        {
            // HttpService reads the console after createOnnetSession; a phone's console is empty.
            Console.SetIn(TextReader.Null);
            NewPreferences();
            Server = MadServerApp.StartAsync().GetAwaiter().GetResult();
            Proxy = new WebProxy($"http://127.0.0.1:{Server.Port}", BypassOnLocal: true);
            HttpClient.DefaultProxy = Proxy;
            _store.Open(OpenFlags.ReadWrite);
            _store.Add(Server.CaCertificate);
            HeadlessPlatform.SettleTime = TimeSpan.FromMilliseconds(100);
            HeadlessPlatform.Init();
            RuntimeHelpers.RunClassConstructor(typeof(App).TypeHandle);
        }

        public MadServerApp Server { get; }

        public MadState State => Server.State;

        /// <summary>The app's way to the back end: MadServer, or a closed port when the phone loses the operator's network.</summary>
        public WebProxy Proxy { get; }

        /// <summary>A new, empty preferences store: the next start is a first launch.</summary>
        public string NewPreferences()
        {
            var path = Path.Combine(Path.GetTempPath(), $"ixteria-tests-{Guid.NewGuid():N}.json");
            Environment.SetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES", path);
            return path;
        }

        /// <summary>Starts the app on this phone as a returning user (a launch already recorded).</summary>
        public void StartReturning(string phone)
        {
            State.Phone = phone;
            File.WriteAllText(NewPreferences(), "{\"preferences\":{\"VersionTracking.Versions\":\"1.0\"}}");
            Screen.Start();
        }

        public void Dispose()
        {
            _store.Remove(Server.CaCertificate);
            _store.Dispose();
            Server.StopAsync().GetAwaiter().GetResult();
        }
    }

    [CollectionDefinition("app")]
    public class AppCollection : ICollectionFixture<AppFixture>
    {
    }
}
