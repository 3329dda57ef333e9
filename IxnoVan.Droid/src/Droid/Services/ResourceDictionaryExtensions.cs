/*
 * Merges resource dictionaries so that a later value replaces an earlier one with the same key.
 * For example, if dst has "Primary" as red and src has it as blue, the result is blue.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace IxnoVan.Droid.Services
{
    internal static class ResourceDictionaryExtensions
    {
        public static void AddResources(this ResourceDictionary dst, ResourceDictionary src)
        {
            foreach (var entry in src)
            {
                // The existing key is removed first because Add throws on a duplicate key.
                if (dst.ContainsKey(entry.Key))
                {
                    dst.Remove(entry.Key);
                }

                dst.Add(entry.Key, entry.Value);
            }
        }

        public static void AddResources(this ResourceDictionary dst, List<ResourceDictionary> rdList)
        {
            // The list order decides precedence: for a shared key, the last dictionary in the list
            // wins.
            foreach (var rd in rdList)
            {
                dst.AddResources(rd);
            }
        }
    }
}
