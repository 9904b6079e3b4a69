/*
 * Appends a segment to a UriBuilder's path using Path.Combine, so a rooted segment replaces the
 * whole path.
 */
using System;
using System.IO;

namespace IxteRia.Mobile.Extensions
{
    public static class UriBuilderExtensions
    {
        internal static void AppendToPath(this UriBuilder builder, string pathToAdd)
        {
            var newValue = Path.Combine(builder.Path, pathToAdd);

            builder.Path = newValue;
        }
    }
}
