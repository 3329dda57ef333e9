using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Taldara.Components.XamarinForms.VisualDesign
{
    /// <summary>
    /// Element-level counterparts of the dictionary helpers. Resources are copied into
    /// dst.Resources in argument order, so a later source wins on a duplicate key. A failure
    /// partway leaves earlier copies in place.
    /// </summary>
    public static class VisualElementExtensions
    {
        /// <summary>
        /// Set style of visual element to the one identified by the resource key
        /// in the application Resources dictionary, if exists.
        /// </summary>
        /// <param name="visualElement">Target visual element.</param>
        /// <param name="resourceKey">Resource key identifier.</param>
        public static void SetStyleIfExists(this VisualElement visualElement, string resourceKey)
        {
            // Resolve agruments
            if (visualElement == null) throw new ArgumentNullException(nameof(visualElement));
            // Whitespace-only keys are rejected before lookup, so they never reach the dictionary.
            if (String.IsNullOrWhiteSpace(resourceKey)) throw new ArgumentException("Resource key should not be empty.", nameof(resourceKey));
            // A missing application throws. Missing application resources or a missing key only
            // returns and leaves the style unchanged. A key holding a non-Style value throws
            // InvalidOperationException.
            if (Application.Current == null) throw new InvalidOperationException("Application instance is not initialized.");

            // Get current application instance
            Application app = Application.Current;

            // If no resources found, return
            if (app.Resources == null) return;

            // Get resource dictionary from current application instance
            ResourceDictionary appResources = app.Resources;

            // If resource key doesn't exist, return
            if (!appResources.ContainsKey(resourceKey)) return;

            // Get resource using resource key
            if (appResources[resourceKey] is Style style)
                visualElement.Style = style;
            else
                throw new InvalidOperationException($"Object with resource key {resourceKey} is not a Style.");
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="collection">Visual elements from which resources should be added.</param>
        public static void AddResources(this VisualElement dst, params VisualElement[] collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources
            dst.AddResources((IEnumerable<VisualElement>)collection);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="collection">Visual elements from which resources should be added.</param>
        public static void AddResources(this VisualElement dst, IEnumerable<VisualElement> collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources for each VisualElement in the collection
            foreach (VisualElement src in collection)
                dst.AddResources(src);
        }

        /// <summary>
        /// Add resources from <paramref name="src"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="src">Visual element from which resources should be added.</param>
        public static void AddResources(this VisualElement dst, VisualElement src)
        {
            // Resolve arguments
            AssertResourcePropertyIsNotNull(src, nameof(src));

            // Add resources
            dst.Add(src.Resources);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="collection">Resource dictionaries from which resources should be added.</param>
        public static void Add(this VisualElement dst, params ResourceDictionary[] collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources
            dst.Add((IEnumerable<ResourceDictionary>)collection);
        }

        /// <summary>
        /// Add resources from <paramref name="collection"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="collection">Resource dictionaries from which resources should be added.</param>
        public static void Add(this VisualElement dst, IEnumerable<ResourceDictionary> collection)
        {
            // Resolve arguments
            if (collection == null) throw new ArgumentNullException(nameof(collection));

            // Add resources for each resource dictionary in collection
            foreach (ResourceDictionary src in collection)
                dst.Add(src);
        }

        /// <summary>
        /// Add resources from <paramref name="src"/>.
        /// </summary>
        /// <param name="dst">Visual element to which resources should be added.</param>
        /// <param name="src">Resource dictionary from which resources should be added.</param>
        public static void Add(this VisualElement dst, ResourceDictionary src)
        {
            // Resolve arguments
            AssertResourcePropertyIsNotNull(dst, nameof(dst));
            // Entries go through the dictionary overload, overwriting keys already present in
            // dst.Resources.
            if (src == null) throw new ArgumentNullException(nameof(src));

            // Add resources
            ResourceDictionaryExtensions.Add(dst.Resources, src);
        }

        /// <summary>
        /// Shared check for destination and source elements. argumentName defaults to
        /// "visualElement" so the exception names the parameter that failed.
        /// </summary>
        static void AssertResourcePropertyIsNotNull(VisualElement visualElement, string argumentName = null)
        {
            // Resolve arguments
            argumentName = argumentName ?? "visualElement";

            // Validate object
            if (visualElement == null) throw new ArgumentNullException(argumentName);
            // A null Resources is an argument error, not a reason to skip the element.
            if (visualElement.Resources == null) throw new ArgumentException("Resource property of VisualElement is null.", argumentName);
        }
    }
}
