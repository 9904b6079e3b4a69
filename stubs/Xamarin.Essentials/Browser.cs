// Stand-in for Xamarin.Essentials Browser: prints what it would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    // Same names and values as the package's enums.
    public enum BrowserLaunchMode
    {
        SystemPreferred = 0,
        External = 1
    }

    public enum BrowserTitleMode
    {
        Default = 0,
        Show = 1,
        Hide = 2
    }

    public class BrowserLaunchOptions
    {
        public BrowserLaunchMode LaunchMode { get; set; }

        public BrowserTitleMode TitleMode { get; set; }

        public System.Drawing.Color? PreferredToolbarColor { get; set; }

        public System.Drawing.Color? PreferredControlColor { get; set; }
    }

    public static class Browser
    {
        /// <summary>
        /// The options are ignored here; the package uses them to choose the browser and its
        /// colours.
        /// </summary>
        public static Task OpenAsync(string uri, BrowserLaunchOptions options)
        {
            Console.WriteLine($"[open] {uri}");
            return Task.CompletedTask;
        }
    }
}
