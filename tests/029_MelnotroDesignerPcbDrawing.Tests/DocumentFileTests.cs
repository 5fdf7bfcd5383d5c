/*
 * Checks the drawing document's file format through the composed serialization service. A document
 * saved to a file is not stored as plain text beginning "<Doc", and it loads back with its line,
 * its style and a positive format version that names no compatibility features. Two helpers build
 * the composed services and a one-page document, and the other test classes reuse them. Further
 * tests check which backward or forward features a format version names, and that looking up the
 * designator parameter by name gives the same object.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The document file: saved LZ4-compressed and read back with its format version, which the load's
    /// version-compatibility dialog compares with this version's.
    /// </summary>
    public class DocumentFileTests
    {
        /// <summary>The part's container as its module composes it (its own assembly's catalog).</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static IComponentCompositionService Compose()
        {
            // Passing true makes the container thread-safe. The container is exported as
            // ExportProvider and as CompositionContainer so parts importing either get it, and
            // IComponentCompositionService is then resolved from it.
            var container = new CompositionContainer(new AssemblyCatalog(typeof(DrawingDocument).Assembly), true);
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue(container);
            return container.GetExportedValue<IComponentCompositionService>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DrawingDocument NewDocument()
        {
            var document = new DrawingDocument();
            // The document gets one page with a 1054 by 816 sheet. ResetCurrentPage runs after the
            // page is added, and the DXF tests read imported items back from CurrentPage.
            var page = new DrawingDocumentPage(document) { SheetProperties = { Size = new Size(1054, 816) } };
            document.Pages.Add(page);
            document.ResetCurrentPage();
            return document;
        }

        [WpfFact]
        public void A_saved_document_is_read_back_from_its_compressed_file_with_its_items_and_the_format_version_it_was_written_in()
        {
            var serializer = Compose().Resolve<IDataSerializationService>();
            DrawingDocument document = NewDocument();
            document.Pages[0].Items.Add(new LineDocumentItem(document) { StartPoint = new Point(10, 20), EndPoint = new Point(110, 20), LineStyle = new LineStyle { Thickness = 2 } });
            string file = Path.GetTempFileName();
            try
            {
                using (var stream = File.Create(file))
                    serializer.SaveDocument(document, stream);
                // The first four characters of the saved file differ from "<Doc", so the file is
                // not written as plain text starting with that tag.
                Assert.NotEqual("<Doc", new string(File.ReadAllText(file).Take(4).ToArray()));

                DrawingDocument loaded;
                using (var stream = File.OpenRead(file))
                    loaded = serializer.LoadDocument(stream);

                var line = Assert.IsType<LineDocumentItem>(Assert.Single(Assert.Single(loaded.Pages).Items));
                Assert.Equal(new Point(110, 20), line.EndPoint);
                Assert.Equal(2, line.LineStyle.Thickness);
                // A loaded document carries the format version it was written in; with this
                // version's format both feature lists are empty, so no compatibility dialog is
                // shown.
                Assert.True(loaded.FormatVersion > 0);
                Assert.Empty(loaded.GetForwardFeatures());
                Assert.Empty(loaded.GetBackwardFeatures());
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void A_file_of_an_older_format_names_the_values_it_keeps_in_their_older_form_and_a_newer_one_names_its_format()
        {
            // Format 18 predates the "Release 19.0" change, so the callout anchor feature is
            // listed, along with "24.0". From format 19 onward the "Release 19.0" entry is gone.
            var older = new DrawingDocument { FormatVersion = 18 }.GetBackwardFeatures().ToList();
            Assert.Contains(older, f => f.VersionString == "Release 19.0" && f.BackwardCaption.StartsWith("Callout TargetAnchor"));
            Assert.Contains(older, f => f.VersionString == "24.0");
            Assert.DoesNotContain(new DrawingDocument { FormatVersion = 19 }.GetBackwardFeatures(), f => f.VersionString == "Release 19.0");
            Assert.Empty(new DrawingDocument { FormatVersion = 18 }.GetForwardFeatures());

            // Format 25 is newer than this version's 24, so it names a single forward feature,
            // "25.0", and no backward ones.
            var newer = new DrawingDocument { FormatVersion = 25 };
            Assert.Equal("25.0", Assert.Single(newer.GetForwardFeatures()).VersionString);
            Assert.Empty(newer.GetBackwardFeatures());
            // A document no file gave (0) and one of this version's format show no dialog.
            Assert.Empty(new DrawingDocument().GetForwardFeatures().Concat(new DrawingDocument().GetBackwardFeatures()));
            Assert.Empty(new DrawingDocument { FormatVersion = 24 }.GetForwardFeatures().Concat(new DrawingDocument { FormatVersion = 24 }.GetBackwardFeatures()));
        }

        [Fact]
        public void A_designator_label_read_back_by_its_saved_parameter_name_is_the_designator_again()
        {
            // A file keeps a label's parameter by name; reading it back must give the built-in designator, which
            // TryGetValue and the label renderers recognise only by identity.
            Assert.Same(ComponentParameter.Designator, ComponentParameter.ByName(ComponentParameter.Designator.Name));
        }
    }
}
