/*
 * Static UI and data helpers: layout margins, usage and date parsers matching those in
 * EnumResolvers, byte-size formatting, password rules, URL joining, browser launch, a usage gauge
 * chart and stream-to-bytes copying. Several members read colours from
 * Application.Current.Resources, so they need a running Application whose resource dictionary
 * holds those keys. The only shared state is the readonly margins.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using IxteRia.Mobile.Controls.Charts;
using IxteRia.Mobile.Models;
using Microcharts;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace IxteRia.Mobile.Helpers
{
    public static class Helper
    {
        /// <summary>
        /// Evaluated once, when the class is first used: 24 on phones, and 48 on tablets, desktop
        /// and every other idiom.
        /// </summary>
        public static readonly double LeftMargin = Device.Idiom == TargetIdiom.Phone ? 24 : 48;
        public static readonly double RightMargin = Device.Idiom == TargetIdiom.Phone ? 24 : 48;
        public static readonly double TopMargin = 24;
        public static readonly double BottomMargin = 24;

        public static readonly string Infinity = "∞";

        public static DateTime StringToDateTimeResolver(string source)
        {
            var sections = source?.Split(' ');

            if (sections != null)
            {
                // Same rule as EnumResolvers.ResolveStringToDate: four or more space-separated
                // words, rejoined as words 2, 1, 3 (zero-based).
                return DateTime.Parse(sections[2] + " " + sections[1] + " " + sections[3], CultureInfo.InvariantCulture);
            }

            return DateTime.Parse("1 Jan 1970", CultureInfo.InvariantCulture);
        }

        public static double ResourceTotalResolver(string source)
        {
            // NumberStyles.Any also accepts currency symbols, thousands separators and parentheses
            // for negatives. Unparsable or null text gives 1.
            if (double.TryParse(source, NumberStyles.Any, (IFormatProvider)CultureInfo.InvariantCulture, out var result))
            {
                return result;
            }

            return 1;
        }


        public static double UsedAmountResolver(string source)
        {
            try
            {
                return Convert.ToDouble(source, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return 0;
            }
        }

        public static string UsageStringResolver(string source)
        {
            // Uses a current-culture check, unlike the invariant parsing above, so whether a
            // string counts as numeric can depend on the device locale.
            if (double.TryParse(source, out _))
            {
                return string.Empty;
            }
            else
            {
                return source;
            }
        }

        public static bool LitVideoTypeResolver(string source)
        {
            return source?.ToLower() == "up to 50gb lit video available";
        }

        public static bool UnlimitedTypeResolver(string source)
        {
            return source?.ToLower() == "unlimited";
        }

        public static string BuildUrlString(string baseUrl, string path)
        {
            // Plain concatenation with no separator handling: 'api/' with 'users' gives
            // 'api/users', but 'api' with 'users' gives 'apiusers'.
            var stringBuilder = new StringBuilder();
            stringBuilder.Append(baseUrl);
            stringBuilder.Append(path);

            return stringBuilder.ToString();
        }

        public static async Task OpenBrowser(string url)
        {
            // Opens the system-preferred browser with its toolbar tinted from the PrirodexBlue
            // resource. A missing key throws before the browser opens.
            await Browser.OpenAsync(url, new BrowserLaunchOptions
            {
                LaunchMode = BrowserLaunchMode.SystemPreferred,
                TitleMode = BrowserTitleMode.Default,
                PreferredToolbarColor = (Color)Application.Current.Resources["PrirodexBlue"],
                PreferredControlColor = System.Drawing.Color.White,
            });
        }

        /// <summary>
        /// Shifting by 10 less than the threshold then dividing by 1024 keeps two decimals, e.g.
        /// 1,610,612,736 bytes gives "1.5 GB".
        /// </summary>
        public static string ConvertBytesToRightValue(long bytes)
        {
            const long OneEiB = 1024L * 1024L * 1024L * 1024L * 1024L * 1024L;
            const long OnePiB = 1024L * 1024L * 1024L * 1024L * 1024L;
            const long OneTiB = 1024L * 1024L * 1024L * 1024L;
            const long OneGiB = 1024L * 1024L * 1024L;
            const long OneMiB = 1024L * 1024L;

            // Below 1024 bytes the count prints whole, so 512 gives '512 Bytes'. In the KB branch
            // 1536 divides straight by 1024 and gives '1.5 KB'.
            if (bytes >= OneEiB)
                return ((bytes >> 50) / 1024D).ToString("0.## EB"); // Exabyte ;)
            else if (bytes >= OnePiB)
                return ((bytes >> 40) / 1024D).ToString("0.## PB");
            else if (bytes >= OneTiB)
                return ((bytes >> 30) / 1024D).ToString("0.## TB");
            else if (bytes >= OneGiB)
                return ((bytes >> 20) / 1024D).ToString("0.## GB");
            else if (bytes >= OneMiB)
                return ((bytes >> 10) / 1024D).ToString("0.## MB");
            else if (bytes >= 1024)
                return (bytes / 1024D).ToString("0.##") + " KB";
            else
                return bytes.ToString("0 Bytes");
        }

        /// <summary>
        /// Uses the same thresholds as ConvertBytesToRightValue but returns only the number, so the
        /// unit is lost: 1536 and 1,610,612,736 both return 1.5.
        /// </summary>
        public static double ConvertBytesToRightDoubleValue(long bytes)
        {
            const long OneEiB = 1024L * 1024L * 1024L * 1024L * 1024L * 1024L;
            const long OnePiB = 1024L * 1024L * 1024L * 1024L * 1024L;
            const long OneTiB = 1024L * 1024L * 1024L * 1024L;
            const long OneGiB = 1024L * 1024L * 1024L;
            const long OneMiB = 1024L * 1024L;

            if (bytes >= OneEiB)
                return ((bytes >> 50) / 1024D ); // Exabyte ;)
            else if (bytes >= OnePiB)
                return ((bytes >> 40) / 1024D );
            else if (bytes >= OneTiB)
                return ((bytes >> 30) / 1024D );
            else if (bytes >= OneGiB)
                return ((bytes >> 20) / 1024D );
            else if (bytes >= OneMiB)
                return ((bytes >> 10) / 1024D );
            else if (bytes >= 1024)
                return (bytes / 1024D );
            else
                return bytes ;
        }

        public static bool FormatIsValid(string pwd)
        {
            // Needs a letter, an upper-case letter, a digit and at least eight characters. A null
            // password throws here, whereas GetValidationResult accepts null.
            char[] s = pwd.ToCharArray();

            return s.Any(char.IsLetter)
                   && s.Any(char.IsUpper)
                   && s.Any(char.IsNumber)
                   && s.Length >= 8;
        }

        public static string ToHex(Color color)
        {
            // Gives the same #AARRGGBB output as the Color.ToHex extension, but casts each
            // component to uint instead of int.
            return $"#{(uint)(color.A * 255):X2}{(uint)(color.R * 255):X2}{(uint)(color.G * 255):X2}{(uint)(color.B * 255):X2}";
        }

        public static RadialGaugeChart CreateUsageRadialGaugeChart(
            ViewDetailedUsageModel viewDetailedUsageModel,
            SKColor? textColor = null,
            SKColor? graphColor = null,
            SKColor? gaugeColor = null,
            float lineWidth = 40)
        {

            // The scale runs from 0 to 100, so Progress is drawn as a percentage. Values outside
            // that range are not clamped here.
            var gaugeChart = new RadialGaugeChart
            {
                MaxValue = 100,
                MinValue = 0,
                IsAnimated = true,
                Margin = 0,
                LineSize = 200,
                Source = new[]
                {
                    new ChartEntry((float)viewDetailedUsageModel.Progress)
                    {
                        // The arc colour falls back to the PrirodexDarkGreen resource. The entry
                        // text colour comes from gaugeColor, or else from PrirodexBodyGrey.
                        Color = graphColor ?? ((Color)Application.Current.Resources["PrirodexDarkGreen"]).ToSKColor(),
                        TextColor = gaugeColor ?? ((Color)Application.Current.Resources["PrirodexBodyGrey"]).ToSKColor()
                    }
                }
            };

            return gaugeChart;
        }

        public static byte[] ToByteArray(this Stream stream)
        {
            if (stream == null)
            {
                return null;
            }

            // Rewinds first so the whole stream is copied whatever its current position, which
            // requires a seekable stream. The loop repeats because Read may return fewer bytes
            // than requested.
            stream.Position = 0;

            var buffer = new byte[stream.Length];
            var totalBytesCopied = 0;

            while (totalBytesCopied < stream.Length)
            {
                // Convert.ToInt32 throws OverflowException for streams longer than int.MaxValue
                // bytes.
                totalBytesCopied += stream.Read(buffer, totalBytesCopied,
                    Convert.ToInt32(stream.Length) - totalBytesCopied);
            }

            return buffer;
        }

        public static PasswordValidatorResult GetValidationResult(string pwd)
        {
            // Null or empty input returns a result with none of the flags set by this method.
            if (string.IsNullOrEmpty(pwd))
            {
                return new PasswordValidatorResult();
            }

            var chars = pwd.ToCharArray();

            // Applies the same four rules as FormatIsValid, reported as separate flags.
            return new PasswordValidatorResult
            {
                HasOneLetter = chars.Any(char.IsLetter),
                HasOneCapitalLetter = chars.Any(char.IsUpper),
                HasOneNumber = chars.Any(char.IsNumber),
                HasEightCharacters = chars.Length >= 8
            };
        }
    }
}
