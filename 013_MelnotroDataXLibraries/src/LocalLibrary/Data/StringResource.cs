using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: a text in one culture (display names and descriptions).
    /// </summary>
    internal class StringResource : ObservableObject
    {
        private string culture;

        public string Culture
        {
            get { return culture; }
            set { SetAndNotify(ref culture, value); }
        }

        private string valueField;

        public string Value
        {
            get { return valueField; }
            set { SetAndNotify(ref valueField, value); }
        }
    }
}
