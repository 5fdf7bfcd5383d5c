// The add-in's own wrapper over the SOLIDWORKS API (namespace Melnotro.Designer.Mechatronic.SolidSDK), which no part
// held; written from what 027 calls on it: the running host (SolidWorksApp, kept by SwHostingService.SwHostApp), its
// documents (SolidModelDoc), attribute definitions (SolidAttributeDef), the feature manager (SolidFeatureManager), the
// document properties reader (SolidDocManager / ISolidDMDocument) and the release helper (SolidSDKDisposer).
// Each wrapper hands out the host object it wraps as UnsafeObject.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidSDK
{
    /// <summary>
    /// Wraps one host object; Dispose drops the reference (and releases it when it is a COM object).
    /// </summary>
    public abstract class SolidObject<T> : IDisposable where T : class
    {
        protected SolidObject(T unsafeObject)
        {
            UnsafeObject = unsafeObject;
        }

        public T UnsafeObject { get; private set; }

        public void Dispose()
        {
            SolidSDKDisposer.Release(UnsafeObject);
            UnsafeObject = null;
        }
    }

    /// <summary>
    /// Releases wrappers and host objects; a null object is ignored.
    /// </summary>
    public static class SolidSDKDisposer
    {
        /// <summary>
        /// Disposes a wrapper (or releases a host COM object); with collect, also runs the garbage collector so the
        /// host sees the released references at once.
        /// </summary>
        public static void DisposeObj(object obj, bool collect = false)
        {
            if (obj is IDisposable disposable)
                disposable.Dispose();
            else
                Release(obj);

            if (collect)
            {
                GC.Collect();
                GC.WaitForPendingFinalizers();
            }
        }

        internal static void Release(object obj)
        {
            if (obj != null && Marshal.IsComObject(obj))
                Marshal.ReleaseComObject(obj);
        }
    }

    /// <summary>
    /// The running host.
    /// </summary>
    public class SolidWorksApp : SolidObject<SldWorks>
    {
        public SolidWorksApp(SldWorks app) : base(app)
        {
        }

        /// <summary>
        /// The active document, or null when none is open. The caller disposes the wrapper.
        /// </summary>
        public SolidModelDoc SolidActiveDoc => SolidModelDoc.Wrap(UnsafeObject.ActiveDoc as ModelDoc2);

        public int DocumentCount => UnsafeObject.GetDocumentCount();

        public SolidModelDoc DocumentByName(string name) => SolidModelDoc.Wrap(UnsafeObject.GetOpenDocumentByName(name) as ModelDoc2);

        public SolidModelDoc OpenDoc(string path, int type, int options, string configuration)
        {
            int errors = 0, warnings = 0;
            return SolidModelDoc.Wrap(UnsafeObject.OpenDoc6(path, type, options, configuration, ref errors, ref warnings));
        }

        /// <summary>
        /// Opens a document of any type (the type is taken from the file's extension).
        /// </summary>
        public SolidModelDoc LoadDoc(string path, string configuration = null)
        {
            return OpenDoc(path, (int)DocumentTypeOf(path), (int)swOpenDocOptions_e.swOpenDocOptions_Silent, configuration ?? "");
        }

        public SolidModelDoc AddNewPart() => NewDocument(swDocTemplateTypes_e.swDocTemplateTypePART, swUserPreferenceStringValue_e.swDefaultTemplatePart);

        public SolidModelDoc AddNewAssembly() => NewDocument(swDocTemplateTypes_e.swDocTemplateTypeASSEMBLY, swUserPreferenceStringValue_e.swDefaultTemplateAssembly);

        private SolidModelDoc NewDocument(swDocTemplateTypes_e type, swUserPreferenceStringValue_e template)
        {
            var templatePath = UnsafeObject.GetUserPreferenceStringValue((int)template);
            return SolidModelDoc.Wrap(UnsafeObject.NewDocument(templatePath, (int)type, 0, 0) as ModelDoc2);
        }

        public void ActivateDoc(string nameOrPath, bool rebuild = true)
        {
            int errors = 0;
            UnsafeObject.ActivateDoc3(nameOrPath, rebuild, 0, ref errors);
        }

        public void CloseDoc(string nameOrPath) => UnsafeObject.CloseDoc(nameOrPath);

        public void DocumentVisible(bool visible, int documentType) => UnsafeObject.DocumentVisible(visible, documentType);

        public SolidAttributeDef DefineNewAttribute(string name) => new SolidAttributeDef(UnsafeObject.DefineAttribute(name) as AttributeDef);

        public bool GetUserPreferenceToggle(int preference) => UnsafeObject.GetUserPreferenceToggle(preference);

        public void SetUserPreferenceToggle(int preference, bool value) => UnsafeObject.SetUserPreferenceToggle(preference, value);

        public double GetUserPreferenceDoubleValue(int preference) => UnsafeObject.GetUserPreferenceDoubleValue(preference);

        public bool SetUserPreferenceDoubleValue(int preference, double value) => UnsafeObject.SetUserPreferenceDoubleValue(preference, value);

        public int GetUserPreferenceIntegerValue(int preference) => UnsafeObject.GetUserPreferenceIntegerValue(preference);

        public bool SetUserPreferenceIntegerValue(int preference, int value) => UnsafeObject.SetUserPreferenceIntegerValue(preference, value);

        public SolidModeler Modeler => UnsafeObject.GetModeler() is Modeler modeler ? new SolidModeler(modeler) : null;

        public SolidMathUtility MathUtility => UnsafeObject.GetMathUtility() is MathUtility utility ? new SolidMathUtility(utility) : null;

        internal static swDocumentTypes_e DocumentTypeOf(string path)
        {
            switch (Path.GetExtension(path ?? "").ToLowerInvariant())
            {
                case ".sldasm": return swDocumentTypes_e.swDocASSEMBLY;
                case ".slddrw": return swDocumentTypes_e.swDocDRAWING;
                default: return swDocumentTypes_e.swDocPART;
            }
        }
    }

    /// <summary>
    /// A document of the running host; also the owner window of the add-in's dialogs (the host's main frame).
    /// </summary>
    public class SolidModelDoc : SolidObject<ModelDoc2>, IWin32Window
    {
        public SolidModelDoc(ModelDoc2 doc) : base(doc)
        {
        }

        internal static SolidModelDoc Wrap(ModelDoc2 doc) => doc == null ? null : new SolidModelDoc(doc);

        public string PathName => UnsafeObject.GetPathName();

        public bool IsAssembly => UnsafeObject.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY;

        public bool IsPart => UnsafeObject.GetType() == (int)swDocumentTypes_e.swDocPART;

        public SolidFeatureManager SolidFeatureManager => UnsafeObject.FeatureManager == null ? null : new SolidFeatureManager(UnsafeObject.FeatureManager);

        public IntPtr Handle => IntPtr.Zero;
    }

    public class SolidFeatureManager : SolidObject<FeatureManager>
    {
        public SolidFeatureManager(FeatureManager featureManager) : base(featureManager)
        {
        }
    }

    public class SolidModeler : SolidObject<Modeler>
    {
        public SolidModeler(Modeler modeler) : base(modeler)
        {
        }
    }

    public class SolidMathUtility : SolidObject<MathUtility>
    {
        public SolidMathUtility(MathUtility utility) : base(utility)
        {
        }
    }

    /// <summary>
    /// An attribute definition: parameters are added first, then the definition is registered with the host.
    /// </summary>
    public class SolidAttributeDef : SolidObject<AttributeDef>
    {
        public SolidAttributeDef(AttributeDef definition) : base(definition)
        {
        }

        public bool AddParameter(string name, int type, double defaultValue, int options)
        {
            return UnsafeObject.AddParameter(name, type, defaultValue, options);
        }

        public bool Register() => UnsafeObject.Register();
    }

    /// <summary>
    /// Reads and writes a model file's custom properties. The file is taken from the running host's session; one not
    /// open there is opened silently (read-only when asked) and closed again when the document is disposed.
    /// </summary>
    public class SolidDocManager
    {
        private static SolidDocManager _dmApp;

        /// <summary>
        /// The host whose documents are read; set when the add-in connects to it.
        /// </summary>
        public static SldWorks Host { get; set; }

        public static SolidDocManager DMApp => _dmApp ?? (_dmApp = new SolidDocManager());

        internal ISolidDMDocument GetDocument(Component2 component, bool readOnly)
        {
            return GetDocument(component.GetPathName(), readOnly);
        }

        internal ISolidDMDocument GetDocument(string path, bool readOnly = true, bool keepOpen = false)
        {
            if (Host == null)
                throw new InvalidOperationException("The add-in is not connected to the host.");

            var doc = Host.GetOpenDocumentByName(path) as ModelDoc2;
            var opened = false;
            if (doc == null)
            {
                int errors = 0, warnings = 0;
                var options = (int)swOpenDocOptions_e.swOpenDocOptions_Silent;
                if (readOnly)
                    options |= (int)swOpenDocOptions_e.swOpenDocOptions_ReadOnly;
                doc = Host.OpenDoc6(path, (int)SolidWorksApp.DocumentTypeOf(path), options, "", ref errors, ref warnings);
                if (doc == null)
                    throw new FileNotFoundException("The model could not be opened.", path);
                opened = !keepOpen;
            }

            return new SolidDMDocument(doc, opened ? path : null);
        }

        private class SolidDMDocument : ISolidDMDocument
        {
            private ModelDoc2 _doc;
            private readonly string _closePath;

            public SolidDMDocument(ModelDoc2 doc, string closePath)
            {
                _doc = doc;
                _closePath = closePath;
            }

            private CustomPropertyManager Properties => _doc.Extension.CustomPropertyManager[""];

            public string GetProperty(string name) => Properties.Get(name) ?? "";

            public void SetProperty(string name, string value)
            {
                if (string.IsNullOrEmpty(Properties.Get(name)))
                    Properties.Add2(name, (int)swCustomInfoType_e.swCustomInfoText, value);
                else
                    Properties.Set(name, value);
            }

            /// <summary>
            /// All properties; with componentTypeOnly, only the component-type ones (those the add-in does not keep
            /// for itself under a "Mechatronic" name).
            /// </summary>
            public Tuple<string, string>[] GetProperties(bool componentTypeOnly = true)
            {
                var names = Properties.GetNames() as object[] ?? new object[0];
                return names.Cast<string>()
                    .Where(n => !componentTypeOnly || !n.StartsWith("Mechatronic", StringComparison.Ordinal))
                    .Select(n => Tuple.Create(n, GetProperty(n)))
                    .ToArray();
            }

            public void Dispose()
            {
                if (_closePath != null)
                    Host?.CloseDoc(_closePath);
                _doc = null;
            }
        }
    }
}
