/*
 * These tests drive the IPC-2581 output job through its pipe-separated Key=Value parameter string.
 * The first test wires the factory to a test board and imports settings before creating the host.
 * It then generates the file and checks that the version and measurement system from the string
 * appear in the XML. The second test exports settings to a string and imports them into a fresh
 * object. It then checks that a string of values that should all be rejected leaves every setting
 * as it was.
 */
using System.IO;
using System.Xml.Linq;
using Xunit;
using Version = Melnotro.Ipc2581.Configuration.Configuration.IPC2581Version;

namespace Melnotro.Ipc2581.Tests
{
    public class OutputJobTests
    {
        [Fact]
        public void Output_job_writes_the_board_with_the_settings_from_the_parameter_string()
        {
            string folder = TempFolder.Create();
            var board = new TestBoard(folder);
            var factory = new Melnotro.OutputJobFactory();
            factory.Initialize(board.Client);
            var settings = factory.CreateSettings();
            // Version A is expected back as the root's revision attribute, and Imperial as
            // units="INCH".
            settings.ImportFromParameters("Record=IPC2581View|IPC2581Version=A|MeasurementSystem=Imperial|FloatingPointPrecision=3|IsWiseSupport=False");

            var host = factory.CreateHost();
            host.Initialize(board.Board, null, board.FileName);
            host.GenerateOutput();

            string file = Path.Combine(folder, "Sample.cvg");
            Assert.Equal(file, host.GetOutputFileName(0));
            var doc = XDocument.Load(file);
            Assert.Equal("A", (string)doc.Root.Attribute("revision"));
            // Searching the serialized text accepts the units attribute on any element, not only
            // the root.
            Assert.Contains("units=\"INCH\"", doc.ToString());
        }

        [Fact]
        public void Settings_survive_the_parameter_string_and_bad_values_keep_the_current_ones()
        {
            var settings = new Melnotro.OutputJobSettings();
            settings.ImportFromParameters("IPC2581Version=A|MeasurementSystem=Imperial|FloatingPointPrecision=2|IsWiseSupport=True");
            string parameters;
            settings.ExportToParameters(out parameters);

            var restored = new Melnotro.OutputJobSettings();
            restored.ImportFromParameters(parameters);
            // The exported string starts with a Record key even though the imported one had none.
            Assert.StartsWith("Record=IPC2581View|", parameters);
            Assert.Equal(Version.A, restored.Configuration.Version);
            Assert.Equal(EDimensionStyle.Imperial, restored.Configuration.MeasurementSystem);
            Assert.Equal(2, restored.Configuration.FloatingPointPrecision);
            Assert.True(restored.Configuration.IsWiseSupport);

            // Each value here should be rejected: an unknown version letter, an empty measurement
            // system, a negative precision and a non-boolean flag. The configuration is expected
            // to keep A, Imperial, 2 and true from the round trip.
            restored.ImportFromParameters("IPC2581Version=C|MeasurementSystem=|FloatingPointPrecision=-1|IsWiseSupport=yes");
            Assert.Equal(Version.A, restored.Configuration.Version);
            Assert.Equal(EDimensionStyle.Imperial, restored.Configuration.MeasurementSystem);
            Assert.Equal(2, restored.Configuration.FloatingPointPrecision);
            Assert.True(restored.Configuration.IsWiseSupport);
        }
    }
}
