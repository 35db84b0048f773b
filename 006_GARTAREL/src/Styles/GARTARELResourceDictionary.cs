/*
 * Loads a WPF resource dictionary once per URI and shares it between instances. The first instance
 * to request a URI loads it itself and is stored in a static map. Every later instance asking for
 * the same URI merges that stored instance instead of loading it again. RuntimeSource, when used,
 * must be set before Source, and outside design mode it wins over Source.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows;

namespace GARTAREL.Styles {
    
    public class GARTARELResourceDictionary : ResourceDictionary {

        private Uri sourceUri;
        private Uri runtimeUri;
        
        /// <summary>
        /// Static, so it is shared by all instances for the life of the process, and entries are
        /// never removed.
        /// </summary>
        private static Dictionary<Uri, ResourceDictionary> dictionaryCache = new Dictionary<Uri, ResourceDictionary>();

        public Uri RuntimeSource {
            get {
                return runtimeUri;
            }
            set {
                runtimeUri = new Uri(value.OriginalString, UriKind.RelativeOrAbsolute);

                // If normal source URI is already set, we have a problem.
                if (sourceUri != null) {
                    // runtimeUri has already been assigned when this throws.
                    throw new ArgumentException("RuntimeSource URI must be set before Source URI in GARTARELResourceDictionary.");
                }

                // Load the resource dictionaries only when not in design-time.
                if (IsInDesignMode) {
                    return;
                }

                SetDictionarySource(runtimeUri);
            }
        }

        public new Uri Source {
            get {
                return sourceUri;
            }
            set {
                sourceUri = new Uri(value.OriginalString, UriKind.RelativeOrAbsolute);

                // If RuntimeSource has been initialized already, but not in design-time mode, we skip.
                if (runtimeUri != null && !IsInDesignMode) {
                    // With a runtime URI in effect outside design mode, Source is only recorded,
                    // so the dictionary keeps the runtime URI's content.
                    return;
                }

                SetDictionarySource(sourceUri);
            }
        }

        private void SetDictionarySource(Uri dictionaryUri) {
            // Only when not in design-time!
            if (IsInDesignMode) {
                return;
            }

            // Example: two windows declare the same URI. The first instance sets base.Source and
            // caches itself, and the second adds that first instance as a merged dictionary.
            if (!dictionaryCache.ContainsKey(dictionaryUri)) {
                base.Source = dictionaryUri;
                dictionaryCache.Add(dictionaryUri, this);
            }
            else {
                MergedDictionaries.Add(dictionaryCache[dictionaryUri]);
            }
        }
        
        private static bool IsInDesignMode {
            get {
                // Reads the default value registered for DependencyObject instead of asking a
                // particular element, so the check needs no instance and can be static.
                var dpd = DependencyPropertyDescriptor.FromProperty(DesignerProperties.IsInDesignModeProperty, typeof(DependencyObject));
                return (bool)dpd.Metadata.DefaultValue;
            }
        }
	}
}
