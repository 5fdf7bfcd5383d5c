/*
 * Parses text of key=value lines into a string dictionary and looks values up by key, returning
 * null when a key is absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Controls.Wpf.Themes
{
    class ThemeResources : Dictionary<string, string>
    {
        #region Public Properties

        public bool IsLoaded { get; private set; }

        #endregion

        #region Public Methods

        public void LoadResources(string resources)
        {
            Clear();
            // Null or empty input leaves the dictionary cleared and returns before IsLoaded is
            // set.
            if (string.IsNullOrEmpty(resources))
            {
                return;
            }

            string[] lines = resources.Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries);
            foreach (string line in lines)
            {
                var row = line.Split('=');

                // A line such as a=b=c splits into three parts and is skipped; a repeated key
                // makes Add throw.
                if(row.Count() == 2)
                {
                   Add(row[0], row[1]); 
                }
            }

            IsLoaded = true;
        }

        public string GetValueByKey(string key)
        {
            String value = null;
            TryGetValue(key, out value);
            return value;
        }

        #endregion
    }
}
