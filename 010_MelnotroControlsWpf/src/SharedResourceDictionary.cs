using System;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// A ResourceDictionary that loads each Source once per process: later instances with the same
    /// Source merge the dictionary already loaded instead of parsing it again.
    /// </summary>
    public class SharedResourceDictionary : ResourceDictionary
    {
        private static readonly Dictionary<Uri, ResourceDictionary> sharedDictionaries = new Dictionary<Uri, ResourceDictionary>();

        private Uri sourceUri;

        public new Uri Source
        {
            get => sourceUri;
            set
            {
                sourceUri = value;
                ResourceDictionary shared;
                lock (sharedDictionaries)
                {
                    if (!sharedDictionaries.TryGetValue(value, out shared))
                    {
                        shared = new ResourceDictionary { Source = value };
                        sharedDictionaries.Add(value, shared);
                    }
                }
                MergedDictionaries.Add(shared);
            }
        }
    }
}
