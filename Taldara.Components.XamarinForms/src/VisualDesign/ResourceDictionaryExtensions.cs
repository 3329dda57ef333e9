using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.VisualDesign
{
    /// <summary>
    /// Merges resources by copying entries into the destination. Sources are applied in argument
    /// order, so a later source overwrites an earlier one on a duplicate key.
    /// </summary>
    public static class ResourceDictionaryExtensions
    {
        /// <summary>
        /// Add resources from <paramref name="src"/>.
        /// </summary>
        /// <param name="dst">Resource dictionary to which resources should be added.</param>
        /// <param name="src">Resource dictionary from which resources should be added.</param>
        public static void Add(this ResourceDictionary dst, ResourceDictionary src)
        {
            // Resolve arguments
            if (dst == null) throw new ArgumentNullException(nameof(dst));
            if (src == null) throw new ArgumentNullException(nameof(src));

            // Add resources. Use index assignment to overwrite existing styles.
            foreach (KeyValuePair<string, object> kv in src)
                dst[kv.Key] = kv.Value;
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Resource dictionary to which resources should be added.</param>
        /// <param name="collection">Resource dictionaries from which resources should be added.</param>
        public static void Add(this ResourceDictionary dst, params ResourceDictionary[] collection)
        {
            // Resolve arguments
            if (dst == null) throw new ArgumentNullException(nameof(dst));
            // Delegates to the sequence overload. With dictionaries A and B both defining "Title",
            // the value from B is kept.
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources
            ResourceDictionaryExtensions.Add(dst, (IEnumerable<ResourceDictionary>)collection);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Resource dictionary to which resources should be added.</param>
        /// <param name="collection">Resource dictionaries from which resources should be added.</param>
        public static void Add(this ResourceDictionary dst, IEnumerable<ResourceDictionary> collection)
        {
            // Resolve arguments
            if (dst == null) throw new ArgumentNullException(nameof(dst));
            // A null item throws from the single-dictionary overload after earlier items were
            // already copied, so a failure can leave a partial merge.
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources for each resource dictionary in collection
            foreach (ResourceDictionary src in collection)
                ResourceDictionaryExtensions.Add(dst, src);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Resource dictionary to which resources should be added.</param>
        /// <param name="collection">Visual elements from which resources should be added.</param>
        public static void AddFrom(this ResourceDictionary dst, params VisualElement[] collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources
            ResourceDictionaryExtensions.AddFrom(dst, (IEnumerable<VisualElement>)collection);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Resource dictionary to which resources should be added.</param>
        /// <param name="collection">Visual elements from which resources should be added.</param>
        public static void AddFrom(this ResourceDictionary dst, IEnumerable<VisualElement> collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources for each VisualElement in the collection
            foreach (VisualElement visualElement in collection)
                AddFrom(dst, visualElement);
        }

        /// <summary>
        /// Add resources from <paramref name="visualElement" /> to <paramref name="dst" />.
        /// </summary>
        public static void AddFrom(this ResourceDictionary dst, VisualElement visualElement)
        {
            // Resolve arguments
            if (visualElement == null) throw new ArgumentNullException(nameof(visualElement));
            // A null Resources on an element is rejected rather than skipped. dst is not checked
            // in the AddFrom overloads; a null dst throws in the dictionary overload after the
            // element is validated.
            if (visualElement.Resources == null) throw new ArgumentException("Resource property of VisualElement is null.", nameof(visualElement));

            // Add resources
            ResourceDictionaryExtensions.Add(dst, visualElement.Resources);
        }
    }
}
