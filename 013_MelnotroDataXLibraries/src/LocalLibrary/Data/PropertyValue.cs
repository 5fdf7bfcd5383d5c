using System;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data;

namespace Melnotro.Data.XLibraries.LocalLibrary.Data
{
    /// <summary>
    /// Local library storage: the stored value of one property of an entity.
    /// </summary>
    internal class PropertyValue : ObservableObject
    {
        private string name;

        public string Name
        {
            get { return name; }
            set { SetAndNotify(ref name, value); }
        }

        private ValueDto valueField;

        public ValueDto Value
        {
            get { return valueField; }
            set { SetAndNotify(ref valueField, value); }
        }
    }
}
