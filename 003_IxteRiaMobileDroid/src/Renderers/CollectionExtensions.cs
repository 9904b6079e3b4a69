/*
 * Adds an extension that builds a Java ArrayList from any .NET ICollection, for passing
 * collections to Android APIs.
 */
using System.Collections;
using System.Collections.Generic;
using Java.Util;

namespace IxteRia.Mobile.Droid.Renderers
{
    public static class CollectionExtensions
    {
        public static global::Java.Util.ArrayList ToArrayList(this System.Collections.ICollection input)
        {
            // An empty input gets the no-argument constructor; a null input throws at the Count
            // read.
            return input.Count == 0 ? new global::Java.Util.ArrayList() : new global::Java.Util.ArrayList(input);
        }
    }
}
