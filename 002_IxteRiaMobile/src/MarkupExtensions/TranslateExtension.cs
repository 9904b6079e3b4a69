/*
 * Looks up a localized string for XAML by its key in the assembly's "Resources" resource set,
 * using the current culture, and can wrap the result in a format string.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace IxteRia.Mobile.MarkupExtensions
{
    /// <summary>
    /// ContentProperty lets XAML give the key as element content instead of through a Text
    /// attribute.
    /// </summary>
    [ContentProperty("Text")]
    public class TranslateExtension : IMarkupExtension
    {
        public string Text { get; set; }

        public string StringFormat{ get; set; }

        public object ProvideValue(IServiceProvider serviceProvider)
        {
            if (Text == null)
                return null;

            var ci = CultureInfo.CurrentCulture;
            var assembly = typeof(TranslateExtension).GetTypeInfo().Assembly;
            var assemblyName = assembly.GetName().Name;
            // A new ResourceManager is built on each call. A key that is not in the resources
            // makes GetString return null.
            var szString = new ResourceManager($"{assemblyName}.Resources", assembly).GetString(Text, ci);

            if (!string.IsNullOrWhiteSpace(StringFormat))
            {
                szString = string.Format(StringFormat, szString);
            }

            return szString;
        }
    }
}
