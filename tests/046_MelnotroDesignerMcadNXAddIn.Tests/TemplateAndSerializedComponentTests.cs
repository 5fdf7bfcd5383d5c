using System;
using System.IO;
using System.Reflection;
using Melnotro.Designer.Mcad.NXAddIn;
using Melnotro.Designer.Mcad.NXAddIn.Design.Serialization;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic.Contracts;
using Moq;
using NXOpen;
using Xunit;

// Part and assembly creation without templates, and the stored type properties and variants of a component.
public class TemplateAndSerializedComponentTests
{
    // Runs the action with no default templates (a template folder without catalogs), then puts the template
    // folder and the cached template manager back.
    private static void WithoutTemplates(Action<string> action)
    {
        var errors = new Mock<IErrorHandlingService> { DefaultValue = DefaultValue.Mock };
        typeof(MechatronicAddIn).GetProperty("ErrorHandlingService").SetValue(null, errors.Object);
        var cached = typeof(TemplateManager).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static);
        var session = Session.GetSession();
        var oldFolder = session.GetEnvironmentVariableValue("UGII_TEMPLATE_DIR");
        var oldManager = cached.GetValue(null);
        var folder = Path.Combine(Path.GetTempPath(), "nx046-templates-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        try
        {
            session.SetEnvironmentVariableValue("UGII_TEMPLATE_DIR", folder);
            cached.SetValue(null, null);
            action(folder);
        }
        finally
        {
            session.SetEnvironmentVariableValue("UGII_TEMPLATE_DIR", oldFolder);
            cached.SetValue(null, oldManager);
        }
    }

    // A new assembly that cannot be created (no assembly template) leaves the user's part file of that name as it was.
    [Fact]
    public void FailedAssemblyCreationKeepsTheExistingPartFile() => WithoutTemplates(folder =>
    {
        var file = Path.Combine(folder, "Board.prt");
        File.WriteAllText(file, "user data");
        var hosting = new HostingService();
        typeof(HostingService).GetProperty("McadSession").SetValue(hosting, Session.GetSession());
        typeof(HostingService).GetField("errorHandlingService", BindingFlags.NonPublic | BindingFlags.Instance)
            .SetValue(hosting, MechatronicAddIn.ErrorHandlingService);

        Assert.Null(hosting.CreateNewAssemblyDocument(folder, "Board", null));
        Assert.Equal("user data", File.ReadAllText(file));
    });

    // Likewise a new part: with no model template none is created, and the file at its path stays.
    [Fact]
    public void FailedPartCreationKeepsTheExistingPartFile() => WithoutTemplates(folder =>
    {
        var file = Path.Combine(folder, "U1.prt");
        File.WriteAllText(file, "user data");

        Assert.Null(new AssemblyManager().CreateNewPart(file));
        Assert.Equal("user data", File.ReadAllText(file));
    });

    // A component not loaded in the assembly keeps its type properties under the Model prefix; deleting them
    // removes them.
    [Fact]
    public void SerializedComponentsTypePropertiesAreDeleted()
    {
        var component = new SerializedNxComponent();
        component.SetComponentTypeProperty("Value", "10k");
        Assert.Single(component.GetComponentTypeProperties());

        component.DeleteComponentTypeProperties();

        Assert.Empty(component.GetComponentTypeProperties());
    }

    // The only variant a component holds is removed.
    [Fact]
    public void OnlyVariantIsRemoved()
    {
        var component = new SerializedNxComponent();
        component.SetComponentVariant("T1", "Var1");

        component.RemoveComponentVariant("T1");

        Assert.Empty(component.GetComponentVariants());
    }
}
