using System.Linq;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The "PrimitiveDefaults" options page asks the preferences UI service for the defaults editor of each kind of
    /// item: the kind's WinForms page, made by its document factory with a view model of the kind's defaults.
    /// </summary>
    public class PrimitiveDefaultsTests
    {
        [WpfFact]
        public void Each_kind_with_a_page_gets_its_page_made_for_its_defaults()
        {
            var preferencesUi = DocumentFileTests.Compose().Resolve<IPreferencesUIService>();
            preferencesUi.Initialized();
            var factories = typeof(DrawingDocument).Assembly.GetTypes()
                .Where(t => t.BaseType != null && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(BaseDocumentFactory<,>)).ToList();
            Assert.Equal(20, factories.Count);
            foreach (var factory in factories)
            {
                var kind = ((IDocumentFactory)FormatterServices.GetUninitializedObject(factory)).DocumentItemType;
                var page = kind == DrawingDocumentItemType.Note ? typeof(NoteDocumentItemDefaultsUI) : factory.BaseType.GetGenericArguments()[0];
                IPrimitiveDefaultsEditingUI editor = preferencesUi.GetDefaultsEditorUIForPrimitiveType(kind);
                Assert.IsType(page, editor);
                Assert.Same(editor, editor.EditorControl);
            }

            Assert.Null(preferencesUi.GetDefaultsEditorUIForPrimitiveType(DrawingDocumentItemType.Arc));
        }
    }
}
