// Stand-in for Xamarin.Essentials Preferences and SecureStorage: values kept in one JSON file, path from the
// environment variable XAMARIN_ESSENTIALS_PREFERENCES (default ~/.local/share/ixteria/preferences.json),
// loaded on first use (and again when the variable names another file), saved on every write.
using System;
using System.IO;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;

namespace Xamarin.Essentials
{
    public static class Preferences
    {
        static readonly object gate = new object();
        static string loadedPath;
        static JObject root;

        internal static string Path =>
            Environment.GetEnvironmentVariable("XAMARIN_ESSENTIALS_PREFERENCES") is string p && p.Length > 0
                ? p
                : System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".local", "share", "ixteria", "preferences.json");

        // section "preferences" or "secure"; the caller holds the lock.
        internal static JObject Section(string name)
        {
            var path = Path;
            if (path != loadedPath)
            {
                root = File.Exists(path) && new FileInfo(path).Length > 0 ? JObject.Parse(File.ReadAllText(path)) : new JObject();
                loadedPath = path;
            }
            if (!(root[name] is JObject section))
                root[name] = section = new JObject();
            return section;
        }

        internal static void Write(string section, string key, JToken value)
        {
            lock (gate)
            {
                var values = Section(section);
                if (value == null)
                    values.Remove(key);
                else
                    values[key] = value;
                Directory.CreateDirectory(System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(loadedPath)));
                File.WriteAllText(loadedPath, root.ToString());
            }
        }

        internal static JToken Read(string section, string key)
        {
            lock (gate)
                return Section(section)[key];
        }

        public static string Get(string key, string defaultValue) =>
            Read("preferences", key) is JValue v && v.Type == JTokenType.String ? (string)v : defaultValue;

        public static bool Get(string key, bool defaultValue) =>
            Read("preferences", key) is JValue v && v.Type == JTokenType.Boolean ? (bool)v : defaultValue;

        // As on Android, setting null removes the key.
        public static void Set(string key, string value) => Write("preferences", key, value == null ? null : new JValue(value));

        public static void Set(string key, bool value) => Write("preferences", key, new JValue(value));

        public static void Remove(string key) => Write("preferences", key, null);
    }

    /// <summary>
    /// Secure values are written as plain text into the same JSON file as the preferences, unlike
    /// Xamarin.Essentials, which encrypts them with the platform key store before saving.
    /// </summary>
    public static class SecureStorage
    {
        public static Task<string> GetAsync(string key) =>
            Task.FromResult(Preferences.Read("secure", key) is JValue v && v.Type == JTokenType.String ? (string)v : null);

        public static Task SetAsync(string key, string value)
        {
            if (value == null)
                throw new ArgumentNullException(nameof(value));
            Preferences.Write("secure", key, new JValue(value));
            return Task.CompletedTask;
        }

        public static bool Remove(string key)
        {
            var had = Preferences.Read("secure", key) != null;
            Preferences.Write("secure", key, null);
            return had;
        }
    }
}
