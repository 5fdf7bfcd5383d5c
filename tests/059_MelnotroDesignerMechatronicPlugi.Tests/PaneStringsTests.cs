/*
 * Checks that the pane's texts and web addresses resolve. The first test reads tooltips before and
 * after their inputs change: the settings tooltip equals PleaseActApplication until collaboration
 * can be enabled, then spans several lines, and the enclosure body row's tooltip names the device,
 * and also the body once the document service reports the device's enclosure as current. The
 * second test uses reflection to read every static string property of LocalizedStrings and of the
 * Resource class, requiring each to be non-empty, and requires the three address properties to be
 * well-formed absolute URIs.
 */
using System;
using System.Linq;
using System.Reflection;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.ViewModels;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The pane's texts (LocalizedStrings) and web addresses (Resource): each read went to a resource the assembly did
    /// not hold and threw MissingManifestResourceException.
    /// </summary>
    public class PaneStringsTests
    {
        [Fact]
        public void Tooltips_read_their_texts_with_the_values_filled_in()
        {
            var settings = new SettingsViewModel();
            Assert.Equal(LocalizedStrings.PleaseActApplication, settings.EnableCopperCollaborationToolTip);
            settings.CanEnableCopperCollaboration = true;
            Assert.Contains(Environment.NewLine, settings.EnableCopperCollaborationToolTip);

            var document = new Mock<IDocumentService>();
            var body = new EnclosureBody { Name = "Lid", Device = "Box", Component = new object() };
            var row = new EnclusureBodyItemViewModel(body, document.Object);
            Assert.Contains("Box", row.Tooltip);
            // Set up after the first read; the tooltip is read again below, so the new answer has
            // to show.
            document.Setup(d => d.IsCurrentDeviceEnclosure(body)).Returns(true);
            Assert.Contains("Lid", row.Tooltip);
            Assert.Contains("Box", row.Tooltip);
        }

        [Fact]
        public void Every_generated_text_and_address_answers()
        {
            // Looked up by full name within the same assembly, since the test does not reference
            // the type directly.
            var resource = typeof(LocalizedStrings).Assembly.GetType("Melnotro.Designer.Mechatronic.Plugin.Common.Properties.Resource");
            foreach (var type in new[] { typeof(LocalizedStrings), resource })
            {
                // Non-public statics are included, so internal resource properties are checked
                // too.
                var properties = type.GetProperties(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)
                    .Where(p => p.PropertyType == typeof(string)).ToList();
                Assert.NotEmpty(properties);
                foreach (var property in properties)
                    Assert.False(string.IsNullOrEmpty((string)property.GetValue(null)), type.Name + "." + property.Name);
            }
            foreach (var name in new[] { "HelpURL", "MyProfileURL", "RegisterURL" })
            {
                // Only non-public properties are searched; a public one with this name would not
                // be found, and the null from GetProperty would make the GetValue call throw.
                var address = (string)resource.GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
                Assert.True(Uri.IsWellFormedUriString(address, UriKind.Absolute), name);
            }
        }
    }
}
