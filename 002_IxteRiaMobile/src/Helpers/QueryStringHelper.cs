/*
 * Flattens objects into URL query data by reflection. ToQueryString and ToQueryDictionary read
 * every readable, non-null public property. They then expand each non-string enumerable into
 * indexed keys: simple elements become "Key[i]", and other elements add "Key[i].Prop" for each of
 * their non-null properties. ToQueryString drops the original collection key and joins the pairs
 * with "&", escaping values but not keys. ToQueryDictionary keeps the collection entry alongside
 * its expansions. ToDictionaryString converts values with ToString.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace IxteRia.Mobile.Helpers
{
    public static class QueryStringHelper
    {
        public static Dictionary<string, string> ToDictionaryString(this Dictionary<string, object> dictionaryObject)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            foreach (KeyValuePair<string, object> entry in dictionaryObject)
            {
                // A null value makes ToString throw. Keys are copied unchanged, so no duplicates
                // can arise.
                result.Add(entry.Key, entry.Value.ToString());
            }

            return result;
        }
        public static string ToQueryString(this object request)
        {
            // This will convert the object into a Dictionary<string, object>
            if (request == null) throw new ArgumentNullException("request");

            // Only public properties are read, since GetProperties() is called without flags. Each
            // getter runs twice, once for the null filter and once for the value.
            var properties = request.GetType().GetProperties().Where(x => x.CanRead).Where(x => x.GetValue(request, null) != null)
                .ToDictionary(x => x.Name, x => x.GetValue(request, null));

            // Lets find any arrays in the dictionary, and convert them into multiple key/value pairs

            foreach (var key in properties.Where(x => !(x.Value is string) && x.Value is IEnumerable)
                .Select(x => x.Key).ToList())
            {
                // The key list is snapshotted with ToList, so adding expanded entries to
                // properties inside the loop does not disturb its enumeration. Strings are
                // excluded even though they are IEnumerable, so they stay as whole values.
                var index = 0;
                if (properties[key] is IEnumerable items)
                    foreach (var item in items)
                    {
                        // The index is taken before the try, so an element that fails still uses
                        // up its number. For example, a list {5, null, 7} gives Ids[0]=5 and
                        // Ids[2]=7, because null.GetType() throws and is caught.
                        var current = index++;
                        try
                        {
                            Dictionary<string, object> subDictionary;

                            // Simple values are added directly, for example "Ids[0]=5".
                            if (item is string || item.GetType().IsPrimitive || item is decimal || item is Enum)
                            {
                                properties.Add($"{key}[{current}]", item);
                                continue;
                            }

                            // Elements expand only one level. A property that holds another
                            // collection becomes a single pair and is not expanded further.
                            subDictionary = item.GetType().GetProperties().Where(x => x.CanRead).Where(x => x.GetValue(item, null) != null).ToDictionary(x => x.Name, x => x.GetValue(item, null));

                            foreach (var subItem in subDictionary)
                            {
                                // Each element uses its own index. An Add that throws is swallowed by
                                // the catch, and the rest of that element is skipped.
                                properties.Add($"{key}[{current}].{subItem.Key}", subItem.Value);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

                // remove item
                properties.Remove(key);
            }

            // Now just build a key/value pair string

            return string.Join("&", properties.Select(x => x.Key + "=" + Uri.EscapeDataString(x.Value.ToString())));
        }

        public static Dictionary<string, object> ToQueryDictionary(this object request)
        {
            // This will convert the object into a Dictionary<string, object>
            if (request == null) throw new ArgumentNullException("request");

            var properties = request.GetType().GetProperties().Where(x => x.CanRead).Where(x => x.GetValue(request, null) != null)
                .ToDictionary(x => x.Name, x => x.GetValue(request, null));

            // Lets find any arrays in the dictionary, and convert them into multiple key/value pairs

            foreach (var key in properties.Where(x => !(x.Value is string) && x.Value is IEnumerable)
                .Select(x => x.Key).ToList())
            {
                var index = 0;
                if (properties[key] is IEnumerable items)
                    foreach (var item in items)
                    {
                        var current = index++;
                        try
                        {
                            Dictionary<string, object> subDictionary;

                            if (item is string || item.GetType().IsPrimitive || item is decimal || item is Enum)
                            {
                                properties.Add($"{key}[{current}]", item);
                                continue;
                            }

                            subDictionary = item.GetType().GetProperties().Where(x => x.CanRead).Where(x => x.GetValue(item, null) != null).ToDictionary(x => x.Name, x => x.GetValue(item, null));

                            foreach (var subItem in subDictionary)
                            {
                                properties.Add($"{key}[{current}].{subItem.Key}", subItem.Value);
                            }
                        }
                        catch (Exception)
                        {
                        }
                    }

            }

            // Every value here is non-null: null properties are filtered out, and a null element
            // throws inside the try and is skipped. Passing this result to ToDictionaryString
            // therefore does not hit a null.
            return properties;
        }
    }
}
