/*
 * Copies any sequence into a new ObservableRangeCollection, adding items one at a time in
 * enumeration order. A null source throws as soon as the foreach starts.
 */
using MvvmHelpers;
using System.Collections.Generic;

namespace IxteRia.Mobile.Extensions
{
    public static class ObservableExtension
    {
        public static ObservableRangeCollection<T> ToObservableRangeCollection<T> ( this IEnumerable<T> source)
        {
            var newObservableRangeCollection = new ObservableRangeCollection<T> ();

            foreach (var item in source)
            {
                newObservableRangeCollection.Add (item);
            }

            return newObservableRangeCollection;
        }
    }
}
