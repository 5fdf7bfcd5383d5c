/*
 * Exercises the value and localized-text adapters in both directions. Exported objects are read
 * through the host interfaces; host objects built from HostValue or HostLString are imported back
 * and compared with the expected .NET values, including how the serialization method and list
 * values are handled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Melnotro.Data.Dimensional;
using Melnotro.Infrastructure.Globalization;
using EDP;
using Xunit;

namespace Melnotro.Data.XLibraries.Sdk.Tests
{
    public class ValueAdapterTests
    {
        [Fact]
        public void ValueIsExportedInItsStoredFormAndImportedBackFromTheHostsCopy()
        {
            var factory = new XLibSdkAdapterFactory();

            // 1.6 mm is reported in the Length dimension with a standard value of 0.0016, which is
            // checked to 10 decimal places.
            var exported = factory.ExportObject<object, IXLibValue>(new LengthValue(1.6, LengthUnit.Millimetre));
            Assert.Equal("Length", exported.GetState_Dimension());
            Assert.Equal(0.0016, exported.GetState_DimStdValue(), 10);

            // The host copy is built only from the exported state getters, just as the host would
            // rebuild it; its list and entity reference stay null.
            var hostCopy = new HostValue
            {
                TypeName = exported.GetState_TypeName(),
                SerMethod = exported.GetState_SerMethod(),
                StrVal = exported.GetState_StrVal(),
                Dimension = exported.GetState_Dimension(),
                DimStdValue = exported.GetState_DimStdValue()
            };
            // Passes only if every field read from the exported state is enough to rebuild an
            // equal LengthValue.
            Assert.Equal(new LengthValue(1.6, LengthUnit.Millimetre), factory.ImportObject<IXLibValue, object>(hostCopy));
        }

        [Fact]
        public void HostSerializationMethodConversionMeansNoneAndAnUnknownMethodIsRefused()
        {
            var factory = new XLibSdkAdapterFactory();

            // "conversion" means the text is read as it stands, so "42" with TypeName Int32
            // imports as the boxed int 42.
            Assert.Equal(42, factory.ImportObject<IXLibValue, object>(new HostValue { TypeName = "Int32", SerMethod = "conversion", StrVal = "42" }));
            // The refusal reaches the caller wrapped in a TargetInvocationException, the way a
            // reflective call wraps it, so the test checks the inner ArgumentException.
            var refused = Assert.Throws<TargetInvocationException>(() => factory.ImportObject<IXLibValue, object>(new HostValue { TypeName = "Int32", SerMethod = "Zip", StrVal = "42" }));
            Assert.IsType<ArgumentException>(refused.InnerException);
        }

        [Fact]
        public void LocalizedTextIsExportedByCultureAndTheHostsIsImported()
        {
            var factory = new XLibSdkAdapterFactory();

            // FromLangValueList takes culture and text in turns, giving en to "Core" and de to
            // "Kern"; the order is kept, which is why culture index 1 is "de".
            var exported = factory.ExportObject<LString, IXLibLString>(LString.FromLangValueList("en", "Core", "de", "Kern"));
            Assert.Equal(2, exported.GetCount());
            Assert.Equal("de", exported.GetCulture(1));
            Assert.Equal("Kern", exported.GetValue("de"));
            Assert.False(exported.ContainsCulture("fr"));

            var host = new HostLString();
            host.Items.Add(new KeyValuePair<string, string>("en", "Prepreg"));
            host.Items.Add(new KeyValuePair<string, string>("de", "Prepreg DE"));
            var imported = factory.ImportObject<IXLibLString, LString>(host);
            Assert.Equal(2, imported.Count);
            Assert.Equal("Prepreg DE", imported["de"]);
        }

        [Fact]
        public void ListValueIsExportedAsAHostListOfValuesAndTextIsNoList()
        {
            var factory = new XLibSdkAdapterFactory();

            // An int array is exported as a single value whose list state is a host list holding
            // one exported value per item.
            var list = (IXLibReadOnlyList)factory.ExportObject<object, IXLibValue>(new[] { 3, 5 }).Internal_GetState_List();

            Assert.Equal(2, list.GetCount());
            // Items carry their value as text, so the 5 comes back as "5".
            Assert.Equal("5", ((IXLibValue)list.Internal_GetItem(1)).GetState_StrVal());
            // Index 2 is past the end of the two items, and the exported list answers null instead
            // of throwing.
            Assert.Null(list.Internal_GetItem(2));
            // A string is not treated as a list of characters, even though it is enumerable.
            Assert.Null(factory.ExportObject<object, IXLibValue>("abc").Internal_GetState_List());
        }
    }
}
