// Stands in for the operator's back end when run on its own (by the start script): settings from the command
// line or the environment, then MadServerApp.StartAsync, the CA written as PEM, and a wait for Ctrl+C/SIGTERM.
namespace MadServer
{
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            string Setting(string option, string variable)
            {
                var i = Array.IndexOf(args, option);
                return i >= 0 && i + 1 < args.Length ? args[i + 1] : Environment.GetEnvironmentVariable(variable);
            }

            var urls = Setting("--urls", "MADSERVER_URLS");
            var portText = Setting("--port", "MADSERVER_PORT") ?? (urls != null ? new Uri(urls.Split(';')[0]).Port.ToString() : null);
            var server = await MadServerApp.StartAsync(int.TryParse(portText, out var port) ? port : 0, Setting("--subscribers", "MADSERVER_SUBSCRIBERS"));
            server.State.Phone = Setting("--phone", "MADSERVER_PHONE");
            var caFile = Setting("--ca-file", "MADSERVER_CA_FILE");
            if (!string.IsNullOrEmpty(caFile))
            {
                File.WriteAllText(caFile, server.CaPem);
            }
            Console.WriteLine($"[MadServer] listening on http://127.0.0.1:{server.Port} (HTTP proxy); phone {server.State.Phone ?? "none (not on net)"}; CA {caFile ?? "not written"}");
            await server.WaitForShutdownAsync();
            await server.StopAsync();
        }
    }
}
