/*
 * Gives the tests a host and a composed module: a fake client whose GUI manager answers one
 * design-space setting, an Exchange that builds its own MEF container over the collaboration
 * assembly and its own temporary folder, and a Boards factory for a fixed sample board. Two
 * Exchange instances share only the process-wide GlobalVars.Client, which the first one sets.
 * Save, SaveChanges and Load pass files through the export and import services, and Dispose
 * deletes the folder with everything written to it.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Collections.Generic;
using System.IO;
using DXP;
using Melnotro.Designer.EdmdCollaboration;
using Melnotro.Designer.EdmdCollaboration.Interfaces;
using Melnotro.Designer.EdmdCollaboration.Interfaces.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using HostObject = PcbHost.HostObject;
using DataExportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataExportContext;
using DataImportContext = Melnotro.Designer.EdmdCollaboration.Interfaces.DataImportContext;

namespace Melnotro.Designer.EdmdCollaboration.Tests
{
    /// <summary>The host's client as the module's hosting service asks it: the GUI manager's product version.</summary>
    internal sealed class TestClient : HostObject
    {
        /// <summary>
        /// One GUI manager per client, returned by every Internal_GetGUIManager call.
        /// </summary>
        private readonly TestGuiManager guiManager = new TestGuiManager();
        /// <summary>
        /// Only IClient is listed as this host object's interface.
        /// </summary>
        protected override Type[] Interfaces => new[] { typeof(IClient) };
        public object Internal_GetGUIManager() => guiManager;
    }

    internal sealed class TestGuiManager : HostObject
    {
        protected override Type[] Interfaces => new[] { typeof(IGUIManager) };
        /// <summary>
        /// Only the DesignSpace/HRIDVersion pair gets a version; any other section or name returns
        /// an empty string.
        /// </summary>
        public string DesignspaceValue(string section, string name) => section == "DesignSpace" && name == "HRIDVersion" ? "21.4.1" : "";
    }

    /// <summary>The module's services, composed as its constructor composes them, and an exchange folder.</summary>
    internal sealed class Exchange : IDisposable
    {
        public readonly IComponentCompositionService Services;
        /// <summary>
        /// "N" formats the GUID as 32 hex digits without dashes, so each instance gets its own
        /// folder name.
        /// </summary>
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "054.Tests." + Guid.NewGuid().ToString("N"));

        public Exchange()
        {
            // GlobalVars.Client is static and set once per process; later instances reuse the
            // first proxy.
            if (GlobalVars.Client == null)
                GlobalVars.Client = (IClient)new TestClient().Proxy;
            Directory.CreateDirectory(Folder);
            var catalog = new AggregateCatalog();
            catalog.Catalogs.Add(new AssemblyCatalog(typeof(CollaborationData).Assembly));
            // The second argument makes the container thread-safe.
            var container = new CompositionContainer(catalog, true);
            // Registering the container as both ExportProvider and CompositionContainer lets parts
            // of the module that import either type receive this container.
            AttributedModelServices.ComposeExportedValue<ExportProvider>(container, container);
            AttributedModelServices.ComposeExportedValue<CompositionContainer>(container, container);
            // Resolving the composition service composes it together with whatever it imports from
            // the catalog.
            Services = container.GetExportedValue<IComponentCompositionService>();
        }

        public string Save(ICollaborationData data, string name, DataExportReason reason)
        {
            string file = Path.Combine(Folder, name);
            Services.Resolve<IDataExportService>().SaveCollaborationData(data, file, new DataExportContext { ExportReason = reason });
            return file;
        }

        public string SaveChanges(ICollaborationData board, ICollaborationData idx, DataChanges changes, string name)
        {
            string file = Path.Combine(Folder, name);
            Services.Resolve<IDataExportService>().SaveChanges(board, idx, changes, file, new DataExportContext { ExportReason = DataExportReason.ExportChanges });
            return file;
        }

        public ICollaborationData Load(string file, DataImportReason reason, ICollaborationData current = null)
        {
            // The stream is closed as soon as LoadBoardData returns, so the loader must finish
            // reading before then; current may be null, as in the baseline import of
            // TranslationTests.
            using (var stream = File.OpenRead(file))
                return Services.Resolve<IDataImportService>().LoadBoardData(stream, new DataImportContext { ImportReason = reason, CurrentBoardData = current });
        }

        public void Dispose() => Directory.Delete(Folder, true);
    }

    /// <summary>A small board in board units (1 mil = 10000): outline, two resistors of one footprint, a plated hole.</summary>
    internal static class Boards
    {
        /// <summary>
        /// r2X moves only R2 along x, and R1, the hole and the outline stay fixed; the default puts
        /// R2 at 300 mil by 200 mil.
        /// </summary>
        public static CollaborationData Make(int r2X = 3000000)
        {
            // Both resistors share this type, so they also share its body through the single
            // BoardComponentTypeShaped below.
            var type = new BoardComponentType { Id = "R0603", FootprintId = "R0603" };
            type.Components.Add(new BoardComponent { Id = "R0603_R1", Designator = "R1", ComponentType = type, Location = new BoardPoint(1000000, 2000000), Rotation = 90, Placement = BoardComponentPlacement.Top });
            type.Components.Add(new BoardComponent { Id = "R0603_R2", Designator = "R2", ComponentType = type, Location = new BoardPoint(r2X, 2000000), Rotation = 0, Placement = BoardComponentPlacement.Bottom });
            // The body is 600000 by 300000 units (60 by 30 mil), centred on the component origin
            // and 200000 (20 mil) high.
            var body = new ExtrusionBodyShape { Shape = Rect(-300000, -150000, 300000, 150000), Height = 200000 };
            var hole = new BoardHole { Designator = "Free-1", Location = new BoardPoint(5000000, 5000000), Diameter = 1250000, HoleType = HoleType.Circular, IsPlated = true };
            // The board has one shaped component type, one hole and an empty cutout array.
            return new CollaborationData(new[] { new BoardComponentTypeShaped { ComponentType = type, BodyShape = body } }, new[] { hole }, new BoardCutout[0])
            {
                Unit = BoardUnitType.Metric,
                DesignFileName = "demo.PcbDoc",
                BoardThickness = 620000,
                BoardOutline = new ComplexShape { Shapes = new GeometricShape[] { Rect(0, 0, 10000000, 8000000) } },
                BoardLayers = new BoardLayer[0]
            };
        }

        /// <summary>
        /// Builds a closed rectangle of five points in the order (x0,y0), (x1,y0), (x1,y1),
        /// (x0,y1), with the first point repeated at the end; for example, Rect(0,0,2,1) gives
        /// (0,0),(2,0),(2,1),(0,1),(0,0).
        /// </summary>
        public static PolylineShape Rect(int x0, int y0, int x1, int y1)
            => new PolylineShape { Points = new[] { new BoardPoint(x0, y0), new BoardPoint(x1, y0), new BoardPoint(x1, y1), new BoardPoint(x0, y1), new BoardPoint(x0, y0) } };
    }
}
