/*
 * Turns the current PCB board into a BoardDesignData snapshot. GetDesignData sorts every board
 * primitive into buckets by object type, then builds holes, cutouts, component types and
 * option-gated copper, track and via data from those buckets. ExportComponents then gives each
 * component type a body shape and, when folder export is enabled, a 3D model file. A single
 * designator set is cleared on each call and filled in order by holes, cutouts and components, so
 * duplicate detection and generated cutout names depend on that order. A failure on any primitive
 * is rethrown as InformationMessageException naming that primitive, which stops the whole export.
 * The exporter also writes names back into the board for unnamed cutout regions and unnamed free
 * 3D bodies.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using System.Globalization;
using PCB;
using EDP;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// Per-export state lives in fields that GetDesignData overwrites on each call (configuration,
    /// progress reporter, designator set), so an instance carries the settings of its most recent
    /// export.
    /// </summary>
    internal class PcbExporter
    {
        /// <summary>
        /// Read in the shown code only when sizing slot holes in GetHole, where one flavor forces a
        /// slot to a square size.
        /// </summary>
        private Contracts.PlatformFlavor _adFlavor;
        /// <summary>
        /// May be null; GetComponentProperties then returns null and no component parameters are
        /// exported.
        /// </summary>
        private EDP.IProject _currentADProject;
        /// <summary>
        /// Shared across holes, cutouts and components within one export, so a pad identifier,
        /// cutout name and component designator that are equal count as duplicates of each other.
        /// GetDesignData replaces it before collection starts.
        /// </summary>
        private HashSet<string> _designators = new HashSet<string>();
        /// <summary>
        /// Either passed in or taken from AdBoardUtil.Board; every layer, outline, file-name and
        /// primitive query in this class reads from it.
        /// </summary>
        private PCB.IPCB_Board _board;
        /// <summary>
        /// Supplies Export3DBodyModelsToFolder and LocalFilesTestMode, which ExportComponents reads
        /// to decide whether and where model files are written.
        /// </summary>
        private Contracts.DesignDataConfiguration _configuration;
        /// <summary>
        /// Result of an "as" cast in GetDesignData; its ExportComponentParameters flag and local
        /// test folder path are read later.
        /// </summary>
        private PlatformDesignDataConfiguration _applicationSpecificConfiguration;
        private ProgressUtil _progressUtil;
        /// <summary>
        /// Gates copper, track and via collection. With the defaults set in the ExportOptions
        /// constructor, CollectCopperRegions returns null, Tracks and Vias stay null, and
        /// HasHatchedCopperPolygons is false.
        /// </summary>
        private ExportOptions _options = new ExportOptions();
        private class ExportOptions
        {
            public bool IncludePadsCopper { get; set; }
            public bool IncludeCopperRegions { get; set; }
            public bool IncludeVias { get; set; }
            public bool IncludeTracks { get; set; }

            /// <summary>
            /// All four switches start off, so any of these outputs needs an explicit change to the
            /// options.
            /// </summary>
            public ExportOptions()
            {
                IncludePadsCopper = false;
                IncludeCopperRegions = false;
                IncludeVias = false;
                IncludeTracks = false;
            }
        }

        /// <summary>
        /// Links one exported model file to a sibling checksum file, so an unchanged component
        /// geometry can reuse the existing model instead of exporting it again.
        /// </summary>
        private class Model3dBodyExportDetails
        {
            /// <summary>
            /// Base64 MD5 of ComponentChecksumLocation, computed from the live bodies;
            /// ExportModel3dBody compares it with FileHash to decide whether to re-export.
            /// </summary>
            public string ComponentHash { get; set; }
            /// <summary>
            /// Text description of all bodies (type, dimensions, origin, side, rotation, standoff),
            /// sorted and space-joined; this text, not the model file, is what gets hashed.
            /// </summary>
            public string ComponentChecksumLocation { get; set; }
            /// <summary>
            /// Read from the first line of the checksum file, or set to ComponentHash by DoExport
            /// just before the file is rewritten.
            /// </summary>
            public string FileHash { get; set; }
            public string FileChecksumLocation { get; set; }
            /// <summary>
            /// Description history; each save prepends the current description, so the stored text
            /// grows by one entry per export.
            /// </summary>
            public string OldFileChecksumLocation { get; set; }
            public string FileNameWithoutExtension { get; private set; }
            public string HashFileName { get; private set; }
            public string ModelFileName { get; private set; }

            /// <summary>
            /// Both file names are derived from one base path, e.g. "Models\R0603" gives
            /// "Models\R0603.x_t" and "Models\R0603.checksum"; the caller passes the path without
            /// extension.
            /// </summary>
            public Model3dBodyExportDetails(string fileNameWithoutExtension)
            {
                this.FileNameWithoutExtension = fileNameWithoutExtension;
                this.ModelFileName = fileNameWithoutExtension + ".x_t";
                this.HashFileName = fileNameWithoutExtension + ".checksum";
            }

            /// <summary>
            /// Builds one description string per body and hashes them together, so any change in
            /// body type, size, position, side, rotation or standoff changes ComponentHash and
            /// forces a new model export.
            /// </summary>
            public void LoadDetailsFromComponentBodies(PCB.IPCB_ComponentBody[] bodies)
            {
                List<string> strings = new List<string>();
                // Each type branch below assigns rather than appends, so the text for every body
                // starts fresh even though the variable is declared outside the loop.
                String checkSumLoc = string.Empty;

                foreach (PCB.IPCB_ComponentBody body in bodies)
                {
                    PCB.IPCB_Model Model = body.GetModel();
                    // Generic models are described by the model's own checksum number, so a
                    // swapped model file changes the hash even when placement is unchanged.
                    if (Model.GetState_ModelType() == PCB.T3DModelType.e3DModelType_Generic)
                    {
                        uint checkSumValue = Model.GetChecksum();
                        checkSumLoc = checkSumValue.ToString(CultureInfo.InvariantCulture);
                    }
                    else if (Model.GetState_ModelType() == PCB.T3DModelType.e3DModelType_Cylinder)
                    {
                        //Radius/height
                        PCB.IPCB_ModelProperties_Cylinder CylModel = Model as PCB.IPCB_ModelProperties_Cylinder;
                        // Cylinders are described only by radius and height; origin, rotation and
                        // side are appended after the branch for every model type.
                        checkSumLoc = $"Cylinder R={CylModel.GetState_Radius()} H={CylModel.GetState_Height()}";
                    }
                    else if (Model.GetState_ModelType() == PCB.T3DModelType.e3DModelType_Extruded)
                    {
                        //Extruded boards may be Distorted wrongly in DLL. Safer to compile exact copy of geometry as check sum
                        PCB.IPCB_ModelProperties_Extruded ExtrudedModl = Model as PCB.IPCB_ModelProperties_Extruded;

                        //Start with simple stuff. MinZ, MaxZ
                        checkSumLoc = $"Extruded MinZ={ExtrudedModl.GetState_MinZ()} MaxZ={ExtrudedModl.GetState_MaxZ()}";
                        // The cast is made on the body, not the model, because the extrusion
                        // outline is read from the body's region shape.
                        PCB.IPCB_RegionShape RegionShape = body as PCB.IPCB_RegionShape;
                        // Every outline segment adds its kind and vertex, so moving a single
                        // vertex of the extrusion changes the description.
                        for (Int32 segmentIndex = 0; segmentIndex < RegionShape.GetState_ShapeSegmentCount(); segmentIndex++)
                        {

                            PCB.PolySegment Poly = RegionShape.GetState_ShapeSegment(segmentIndex);
                            checkSumLoc += $" PolySegment ";
                            if (Poly.GetKind() == PCB.TPolySegmentType.ePolySegmentLine)
                            {
                                checkSumLoc += "Line";
                            }
                            else
                            {
                                checkSumLoc += "Arc";
                            }
                            checkSumLoc += $" : V {Poly.Vx}, {Poly.Vy}; ";

                            if (Poly.GetKind() == PCB.TPolySegmentType.ePolySegmentArc)
                            {
                                // Arc angles are rounded to whole degrees, e.g. 89.6 and 90.4 both
                                // give 90, so tiny angle noise does not force a re-export.
                                checkSumLoc += $"Center {Poly.Cx} {Poly.Cy}; Radius {Poly.Radius}; Angle1 {System.Math.Round(Poly.Angle1, 0)}; Angle2 {System.Math.Round(Poly.Angle2, 0)}";
                            }

                        }
                    }
                    else
                    {
                        //Radius
                        PCB.IPCB_ModelProperties_Sphere SphereMod = Model as PCB.IPCB_ModelProperties_Sphere;
                        // Every model type not handled above is read as a sphere and described by
                        // its radius alone.
                        checkSumLoc = $"Sphere R={SphereMod.GetState_Radius()}";
                    }

                    //Location
                    PCB.CoordPoint CoordPoint = Model.GetOrigin();
                    // Invariant culture keeps the text, and so the hash, the same on machines with
                    // different decimal separators.
                    checkSumLoc += $" Location X={CoordPoint.X.ToString(CultureInfo.InvariantCulture)} Y={CoordPoint.Y.ToString(CultureInfo.InvariantCulture)}";

                    PCB.TBoardSide BoardSide = body.GetBodyProjection();
                    // The projection enum is stored as its integer value under the label
                    // BoardSize, so a body flipped to the other side produces a different
                    // description.
                    checkSumLoc += $" BoardSize={((Int32)BoardSide).ToString(CultureInfo.InvariantCulture)}";

                    double spinX;
                    double spinY;
                    double spinZ;
                    int standoffheight;
                    Model.GetState(out spinX, out spinY, out spinZ, out standoffheight);
                    // Rotations are rounded to 3 decimals and then folded into [0, 360), so
                    // equivalent angles match, e.g. -90.0004 rounds to -90 and normalizes to 270,
                    // the same text as a stored 270.
                    checkSumLoc += $" Rotation X={AngleNormalize(System.Math.Round(spinX, 3)).ToString(CultureInfo.InvariantCulture)} Y={AngleNormalize(System.Math.Round(spinY, 3)).ToString(CultureInfo.InvariantCulture)} Z={AngleNormalize(System.Math.Round(spinZ, 3)).ToString(CultureInfo.InvariantCulture)}";
                    checkSumLoc += $" Standoffheight={standoffheight.ToString(CultureInfo.InvariantCulture)}";

                    // One entry per body; the list is sorted afterwards so body order on the
                    // component does not affect the hash.
                    strings.Add(checkSumLoc);
                }

                //Doing a Sort to ensure same model will be consistent for Rotations
                strings.Sort();

                // Single spaces join the sorted entries; this joined text is what is saved as the
                // description line and prepended to the history.
                this.ComponentChecksumLocation = string.Join(" ", strings);
                this.ComponentHash = this.CalculateStringHash(this.ComponentChecksumLocation);
            }

            /// <summary>
            /// Shifts by whole turns until the value lies in [0, 360), e.g. -450 becomes 270 and
            /// 720 becomes 0; the loops run once per full turn of the input.
            /// </summary>
            double AngleNormalize(double angle)
            {
                //Normalise our angle between 0 and 360
                while(angle < 0)
                {
                    angle += 360;
                }
                while (angle >= 360)
                {
                    angle -= 360;
                }
                return angle;
            }

            /// <summary>
            /// Fills FileHash, FileChecksumLocation and OldFileChecksumLocation from the first
            /// three lines; missing lines become empty strings, and a missing file leaves all three
            /// unchanged, so FileHash stays null and cannot equal a computed hash.
            /// </summary>
            public void LoadDetailsFromHashFile()
            {
                if (string.IsNullOrEmpty(this.HashFileName) || !File.Exists(this.HashFileName))
                    return;
                string[] lines = File.ReadAllLines(this.HashFileName);
                if (lines == null)
                    return;
                this.FileHash = lines.Length > 0 ? lines[0] : "";
                this.FileChecksumLocation = lines.Length > 1 ? lines[1] : "";
                this.OldFileChecksumLocation = lines.Length > 2 ? lines[2] : "";
            }

            /// <summary>
            /// Writes hash, current description and history. Because the history holds CRLF
            /// separators, each save makes the file one line longer, while LoadDetailsFromHashFile
            /// reads back only the third line as history.
            /// </summary>
            public void SaveDetailsToFile()
            {
                // The current description is placed in front of the old history, so the newest
                // entry is always first.
                OldFileChecksumLocation = $"{ComponentChecksumLocation}\r\n" + OldFileChecksumLocation;

                File.WriteAllLines(this.HashFileName, new string[] { this.FileHash, this.ComponentChecksumLocation, this.OldFileChecksumLocation });
            }

            /// <summary>
            /// ASCII-encodes the text, hashes it with MD5 and returns the 16-byte digest as a
            /// 24-character Base64 string.
            /// </summary>
            private string CalculateStringHash(string str)
            {
                using (MD5 md5 = System.Security.Cryptography.MD5.Create())
                {
                    byte[] bytes = Encoding.ASCII.GetBytes(str);
                    return Convert.ToBase64String(md5.ComputeHash(bytes, 0, bytes.Length));
                }
            }
        }

        /// <summary>
        /// Progress steps reserved beyond one per primitive: three for the component body stage,
        /// where ExportComponents updates about every third of the types, and one for the
        /// collection stage that ends in GetDesignData; the total passed to Start is primitives +
        /// 4.
        /// </summary>
        private const int classifyComponentStageProgressStepsCount = 3;
        private const int freePrimitivesStageProgressStepsCount = 1;

        /// <summary>
        /// Exporter of the given board of the given project (the form the platform services call;
        /// the nexus flag selects nothing in this copy).
        /// </summary>
        public PcbExporter(EDP.IProject currentADProject, PCB.IPCB_Board board, bool nexus, Contracts.PlatformFlavor adFlavor)
        {
            _board = board;
            _adFlavor = adFlavor;
            _currentADProject = currentADProject;
        }

        /// <summary>
        /// Takes the board from AdBoardUtil.Board instead of a parameter, so that property must
        /// already refer to the intended board.
        /// </summary>
        public PcbExporter(Contracts.PlatformFlavor adFlavor, EDP.IProject currentADProject)
        {
            _board = AdBoardUtil.Board;
            _adFlavor = adFlavor;
            _currentADProject = currentADProject;
        }

        /// <summary>
        /// Returns null when progress is cancelled before or right after collection. Primitives are
        /// sorted first; then holes, cutouts, keepouts, optional copper, tracks and vias, and
        /// component types are collected in that order, because the shared designator set and
        /// cutout naming depend on it. Component body export then runs, and the results are
        /// assembled into BoardDesignData.
        /// </summary>
        public BoardDesignData GetDesignData(Contracts.DesignDataConfiguration configuration, ProgressUtil progressUtil)
        {
            _progressUtil = progressUtil;
            _configuration = configuration;
            _applicationSpecificConfiguration = configuration.ApplicationSpecificConfiguration as PlatformDesignDataConfiguration;

            // The primitive count sets most of the progress range, so a board with many primitives
            // has a long bar even though the updates shown here are sparse.
            PCB.IPCB_Primitive[] primitives = AdBoardUtil.GetBoardPrimitives(_board);

            progressUtil.Start("Processing board data...", primitives.Length + classifyComponentStageProgressStepsCount + freePrimitivesStageProgressStepsCount);
            // Checked before any work, so a cancel during Start leaves the board untouched.
            if (progressUtil.Cancelled)
                return null;

            var sortedPrimitives = CreateSortedPrimitivesDictionary();
            List<PCB.IPCB_Primitive> keepOuts = new List<PCB.IPCB_Primitive>();
            // collect boards primitives objects for processing
            SortComponents(sortedPrimitives, keepOuts, primitives);
            // Cleared after sorting and before holes, so designators from a previous call on the
            // same instance cannot cause false duplicates.
            _designators = new HashSet<string>();
            // Holes run first so pad identifiers are in the designator set before cutout names are
            // generated against it.
            IEnumerable<BoardHole> boardHoles = CollectHoles(sortedPrimitives[PCB.TObjectId.ePadObject]);
            // Cutout collection may rename regions on the board, avoiding every designator
            // registered by holes and named cutouts.
            IEnumerable<BoardCutout> boardCutouts = CollectCutouts(sortedPrimitives[PCB.TObjectId.eRegionObject]);
            IEnumerable<BoardKeepout> boardKeepout = CollectKeepouts(keepOuts);
            // Returns null unless pad copper or copper regions are enabled; the null is kept as
            // null in CopperRegions through the ?. below.
            IEnumerable<BoardCopperRegion> copperRegions = CollectCopperRegions(sortedPrimitives, _options.IncludePadsCopper, _options.IncludeCopperRegions); 
            IEnumerable<BoardTrack> tracks = _options.IncludeTracks ? CollectTracks(sortedPrimitives[PCB.TObjectId.eTrackObject]) : null;
            IEnumerable<BoardVia> vias = _options.IncludeVias ? CollectVias(sortedPrimitives[PCB.TObjectId.eViaObject]) : null;
            // Hatched-polygon detection only runs when copper regions are enabled; otherwise the
            // flag is reported false without looking at polygons.
            bool hasHatchedCopperPolygons = _options.IncludeCopperRegions && IsHasHatchedCopperPolygons(sortedPrimitives[PCB.TObjectId.ePolyObject]);
            // Component instances are processed before free 3D bodies, so a free body whose
            // identifier equals a component designator is reported as a duplicate.
            List<BoardComponentType> boardComponentTypes = CollectComponentTypes(sortedPrimitives[PCB.TObjectId.eComponentObject], sortedPrimitives[PCB.TObjectId.eComponentBodyObject]);
            // The single update for the collection stage; cancelling here discards everything
            // collected so far.
            progressUtil.Update(false);
            if (progressUtil.Cancelled)
                return null;

            // Mutates boardComponentTypes in place: sets each BodyShape and removes types whose
            // shape came back null, so BoardDesignData only sees types with bodies.
            ExportComponents(boardComponentTypes);

            BoardDesignData boardDesignData = new BoardDesignData(boardComponentTypes, boardHoles, boardCutouts, false)
            {
                Unit = PCB.IPCB_BoardHelper.GetState_DisplayUnit(_board) == PCB.TUnit.eMetric ? BoardUnitType.Metric : BoardUnitType.Imperial,
                DesignFileName = System.IO.Path.GetFileName(_board.GetState_FileName()),
                BoardOutline = GetBoardOutline(),
                BoardThickness = GetBoardThickness(),
                BoardKeepouts = boardKeepout.ToArray(),
                BoardLayers = AdBoardUtil.GetLayers().ToList(),
                CopperRegions = copperRegions?.ToList(),
                Tracks = tracks == null ? null : tracks.ToArray(),
                Vias = vias == null ? null : vias.ToArray(),
                HasHatchedCopperPolygons = hasHatchedCopperPolygons,
                BoardColor = AdBoardUtil.BoardColor
            };
            // Set after the initializer; it is read from the board, independently of the collected
            // primitives.
            boardDesignData.CoordinateSystemTranslation = AdBoardUtil.BoardCoordinateTranslation(_board);
            return boardDesignData;
        }

        /// <summary>
        /// Adds copper thickness of electrical layers and dielectric height of dielectric layers,
        /// excluding top and bottom solder and paste mask layers, in whatever units the layer API
        /// returns; an empty layer stack gives 0.
        /// </summary>
        private int GetBoardThickness()
        {
            var layerStackItor = PCB.IPCB_BoardHelper.LayerIterator(_board);
            int thickness = 0;
            if (layerStackItor.First())
            {
                PCB.IPCB_LayerObject layerObj;
                PCB.V7_Layer layerObjectId;
                do
                {
                    layerObj = PCB.IPCB_LayerObjectIteratorHelper.LayerObject(layerStackItor);
                    // The layer id is read from the same iterator position as the layer object, so
                    // the electrical and mask checks apply to the layer being summed.
                    layerObjectId = new PCB.V7_Layer((PCB.IV7_Layer)PCB.IPCB_LayerIteratorHelper.Layer((PCB.IPCB_LayerIterator)layerStackItor));
                    if (layerObjectId.IsElectricalLayer())
                    {
                        thickness += ((PCB.IPCB_ElectricalLayer)layerObj).GetState_CopperThickness();
                    }
                    else if (layerObj is PCB.IPCB_DielectricLayer && !layerObjectId.IsTopSolder() && !layerObjectId.IsBottomSolder() && !layerObjectId.IsPasteMaskLayer())
                    {
                        thickness += ((PCB.IPCB_DielectricLayer)layerObj).GetState_DielectricHeight();
                    }
                }
                while (layerStackItor.Next());
            }
            return thickness;
        }

        /// <summary>
        /// A region-shaped outline with at least one edge is converted through its edges; every
        /// other outline, including null, goes to the generic converter.
        /// </summary>
        private ComplexShape GetBoardOutline()
        {
            PCB.IPCB_BoardOutline boardOutline = PCB.IPCB_BoardHelper.GetState_BoardOutline(_board);
            if (boardOutline != null && boardOutline is PCB.IPCB_RegionShape2 && (boardOutline as PCB.IPCB_RegionShape2).GetState_EdgeCount() > 0)
                return PcbToShapeFactory.GetGeometricShapeFromRegionShape(boardOutline as PCB.IPCB_RegionShape2);
            else
                return PcbToShapeFactory.GetGeometricShape(boardOutline);
        }

        /// <summary>
        /// Converts multilayer pads with holes into BoardHole records. Every repeat of an
        /// identifier is kept in the duplicates map under that identifier, so the check at the end
        /// sees each duplicated name once as a key.
        /// </summary>
        private IEnumerable<BoardHole> CollectHoles(IEnumerable<PCB.IPCB_Primitive> pads)
        {
            Dictionary<string, List<BoardHole>> duplicateDesignators = new Dictionary<string, List<BoardHole>>();
            List<BoardHole> boardHoles = new List<BoardHole>();            
            foreach (PCB.IPCB_Primitive primitive in pads)
            {
                PCB.IPCB_Pad pad = (PCB.IPCB_Pad)primitive;
                try
                {
                    BoardHole boardHole = GetHole(pad, _designators, duplicateDesignators);
                    if (boardHole != null)
                        boardHoles.Add(boardHole);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export pad object as hole: " + pad.GetState_Identifier(), ex);
                }
            }
            // The duplicate check only runs when some hole identifier repeated.
            if (duplicateDesignators.Count > 0)
                AdBoardUtil.EnsureNoDuplicateDesignators(duplicateDesignators.Keys, "pad");
            return boardHoles;
        }

        /// <summary>
        /// Converts simple board-cutout regions into BoardCutout records, reports duplicate names,
        /// and then names the unnamed cutouts on the board itself.
        /// </summary>
        private IEnumerable<BoardCutout> CollectCutouts(IEnumerable<PCB.IPCB_Primitive> regions)
        {
            List<BoardCutout> boardCutouts = new List<BoardCutout>();
            Dictionary<PCB.IPCB_Region, BoardCutout> cutoutsByRegions = new Dictionary<PCB.IPCB_Region, BoardCutout>();
            HashSet<string> duplicateDesignators = new HashSet<string>();
            foreach (PCB.IPCB_Primitive primitive in regions)
            {
                PCB.IPCB_Region region = (PCB.IPCB_Region)primitive;
                try
                {
                    BoardCutout boardCutout = GetCutout(region, _designators, duplicateDesignators);
                    if (boardCutout != null)
                    {
                        // Keyed by region so WriteMissingCutoutRegionNamesToBoard can write a
                        // generated name back to the right board object; a region reaching this
                        // twice would make Add throw.
                        cutoutsByRegions.Add(region, boardCutout);
                        boardCutouts.Add(boardCutout);
                    }
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export region object as cutout: " + region.GetState_Identifier(), ex);
                }
            }
            // Runs before naming, so generated names are never part of the duplicate check; they
            // are chosen to avoid existing designators instead.
            AdBoardUtil.EnsureNoDuplicateDesignators(duplicateDesignators, "region");
            if (cutoutsByRegions.Count > 0)
                WriteMissingCutoutRegionNamesToBoard(cutoutsByRegions, _designators);
            return boardCutouts;
        }

        /// <summary>
        /// Each keepout primitive collected by SortComponents passes through GetKeepout; only
        /// non-null results are kept.
        /// </summary>
        private IEnumerable<BoardKeepout> CollectKeepouts(IEnumerable<PCB.IPCB_Primitive> keepoutsPrimitives)
        {
            List<BoardKeepout> boardKeepouts = new List<BoardKeepout>();
            foreach (PCB.IPCB_Primitive keepout in keepoutsPrimitives)
            {
                try
                {
                    BoardKeepout boardKeepout = GetKeepout(keepout);
                    if (boardKeepout != null)
                        boardKeepouts.Add(boardKeepout);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export keepout object: " + keepout.GetState_Identifier(), ex);
                }
            }
            return boardKeepouts;
        }

        /// <summary>
        /// Pad copper is tagged Pad, while copper regions and fills are tagged Region. Returns null
        /// when both switches are off, so callers must handle null as well as an empty list.
        /// </summary>
        private IEnumerable<BoardCopperRegion> CollectCopperRegions(Dictionary<PCB.TObjectId, List<PCB.IPCB_Primitive>> sortedPrimitives, bool includePads, bool includeRegions)
        {
            if (!includePads && !includeRegions)
                return null;
            var boardCopperRegions = new List<BoardCopperRegion>();
            if (includePads)
            {
                // Every pad in the bucket is tried; GetCopperRegion decides the shape, and a null
                // result is skipped.
                var primitives = sortedPrimitives[PCB.TObjectId.ePadObject];
                foreach (PCB.IPCB_Primitive cooperPad in primitives)
                {
                    try
                    {
                        BoardCopperRegion copperRegion = GetCopperRegion(cooperPad);
                        if (copperRegion != null)
                        {
                            copperRegion.RegionType = BoardCopperRegionType.Pad;
                            boardCopperRegions.Add(copperRegion);
                        }
                    }
                    catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                    {
                        throw new InformationMessageException("Exception while export ePadObject as copper region: " + cooperPad.GetState_Identifier(), ex);
                    }
                }
            }
            if (includeRegions)
            {
                // All regions in the bucket are passed on; GetCopperRegion returns null for any
                // region that is not of copper kind, so cutouts and other kinds are dropped here.
                var regionPrimitives = sortedPrimitives[PCB.TObjectId.eRegionObject];
                foreach (PCB.IPCB_Primitive copperRegionPrimitive in regionPrimitives)
                {
                    try
                    {
                        BoardCopperRegion copperRegion = GetCopperRegion(copperRegionPrimitive);
                        if (copperRegion != null)
                        {
                            copperRegion.RegionType = BoardCopperRegionType.Region;
                            boardCopperRegions.Add(copperRegion);
                        }
                    }
                    catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                    {
                        throw new InformationMessageException("Exception while export eRegionObject as copper region: " + copperRegionPrimitive.GetState_Identifier(), ex);
                    }
                }

                // Fills are exported as regions too and share the Region tag, so consumers cannot
                // tell a fill from a copper region by type.
                var fillPrimitives = sortedPrimitives[PCB.TObjectId.eFillObject];
                foreach (PCB.IPCB_Primitive copperRegionPrimitive in fillPrimitives)
                {
                    try
                    {
                        BoardCopperRegion copperRegion = GetCopperRegion(copperRegionPrimitive);
                        if (copperRegion != null)
                        {
                            copperRegion.RegionType = BoardCopperRegionType.Region;
                            boardCopperRegions.Add(copperRegion);
                        }
                    }
                    catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                    {
                        throw new InformationMessageException("Exception while export eFillObject as copper region: " + copperRegionPrimitive.GetState_Identifier(), ex);
                    }
                }
            }

            return boardCopperRegions;
        }

        /// <summary>
        /// Returns true at the first polygon on an electrical layer whose hatch style is not solid;
        /// polygons on other layers are ignored, and no polygons gives false.
        /// </summary>
        private bool IsHasHatchedCopperPolygons(IEnumerable<PCB.IPCB_Primitive> polyObjects)
        {
            foreach (PCB.IPCB_Primitive primitive in polyObjects)
            {
                var poly = (PCB.IPCB_Polygon)primitive;
                var layer = new PCB.V7_Layer(poly.GetState_Layer());
                if (!layer.IsElectricalLayer())
                    continue;

                if (poly.GetState_PolyHatchStyle() != PCB.TPolyHatchStyle.ePolySolid)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Keeps tracks except those on internal plane layers, then hands the raw track objects to
        /// AdBoardUtil to join into polylines, so the output count need not match the input count.
        /// </summary>
        private IEnumerable<BoardTrack> CollectTracks(IEnumerable<PCB.IPCB_Primitive> tracks)
        {
            List<PCB.IPCB_Track> boardTracks = new List<PCB.IPCB_Track>();
            PCB.IPCB_LayerStack LayerStack = _board.GetState_LayerStack();
            foreach (PCB.IPCB_Primitive primitive in tracks)
            {
                try
                {
                    PCB.IPCB_Track pcbTrack = (PCB.IPCB_Track)primitive;
                    PCB.TV6_Layer layerID = pcbTrack.GetState_Layer();
                    // The track's layer id is mapped through the board layer stack to get the V7
                    // layer used for the plane test.
                    PCB.IPCB_LayerObject Var_LayerObject = LayerStack.LayerObject(layerID);
                    PCB.V7_LayerBase layer = Var_LayerObject.V7_LayerID();
                    if (new PCB.V7_Layer(layer).IsInternalPlaneLayer())
                        continue;
                    boardTracks.Add(pcbTrack);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export track object: " + primitive.GetState_Identifier(), ex);
                }
            }
            return AdBoardUtil.PackTrackSegmentsIntoPolylines(boardTracks);
        }

        /// <summary>
        /// Converts every via primitive; unlike holes, vias are not entered in the designator set.
        /// </summary>
        private IEnumerable<BoardVia> CollectVias(IEnumerable<PCB.IPCB_Primitive> viaPrimitives)
        {
            List<BoardVia> boardVias = new List<BoardVia>();            
            foreach (PCB.IPCB_Primitive primitive in viaPrimitives)
            {
                try
                {
                    PCB.IPCB_Via via = (PCB.IPCB_Via)primitive;
                    BoardVia boardVia = GetVia(via);
                    if (boardVia != null)
                        boardVias.Add(boardVia);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export via object: " + primitive.GetState_Identifier(), ex);
                }
            }
            return boardVias;
        }

        /// <summary>
        /// Groups component instances and free 3D bodies into types keyed by id, records every
        /// designator, and fails through EnsureNoDuplicateDesignators if any designator repeats
        /// across holes, cutouts, components and bodies.
        /// </summary>
        private List<BoardComponentType> CollectComponentTypes(IEnumerable<PCB.IPCB_Primitive> componentObjs, IEnumerable<PCB.IPCB_Primitive> componentBodyObjs)
        {
            // Keys that differ only in case share a type, e.g. "SOIC8_X" and "soic8_x" end up as
            // one type with both instances.
            var boardComponentTypes = new Dictionary<string, BoardComponentType>(StringComparer.InvariantCultureIgnoreCase); // this is possible due to the footprints can have the same name
            HashSet<string> duplicateDesignators = new HashSet<string>();
            foreach (PCB.IPCB_Primitive componentObj in componentObjs)
            {
                try
                {
                    // Property export is decided per configuration; GetComponent only reads
                    // properties when a type is first created.
                    GetComponent((PCB.IPCB_Component)componentObj, boardComponentTypes, _designators, duplicateDesignators, _applicationSpecificConfiguration.ExportComponentParameters);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export component object: " + componentObj.GetState_Identifier(), ex);
                }
            }
            foreach (PCB.IPCB_Primitive componentBodyObj in componentBodyObjs)
            {
                try
                {
                    GetStandaloneComponentBody((PCB.IPCB_ComponentBody)componentBodyObj, boardComponentTypes, _designators, duplicateDesignators);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    throw new InformationMessageException("Exception while export standalone component body  object: " + componentBodyObj.GetState_Identifier(), ex);
                }
            }
            // Called unconditionally, unlike the hole check, with a set that may be empty.
            AdBoardUtil.EnsureNoDuplicateDesignators(duplicateDesignators, "component");
            return boardComponentTypes.Values.ToList();
        }

        /// <summary>
        /// Only these eight object types are kept; SortComponents drops primitives of any other
        /// type that are not keepouts.
        /// </summary>
        private Dictionary<PCB.TObjectId, List<PCB.IPCB_Primitive>> CreateSortedPrimitivesDictionary()
        {
            return new Dictionary<PCB.TObjectId, List<PCB.IPCB_Primitive>>
            {
                { PCB.TObjectId.eComponentObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.eComponentBodyObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.ePadObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.eViaObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.eRegionObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.eTrackObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.eFillObject, new List<PCB.IPCB_Primitive>() },
                { PCB.TObjectId.ePolyObject, new List<PCB.IPCB_Primitive>() }
            };
        }

        /// <summary>
        /// Sorts every board primitive, not only components, into the type buckets or the keepout
        /// list.
        /// </summary>
        private void SortComponents(Dictionary<PCB.TObjectId, List<PCB.IPCB_Primitive>> sortedPrimitives, List<PCB.IPCB_Primitive> keepOuts, IEnumerable<PCB.IPCB_Primitive> sourcePrimitives)
        {
            foreach (PCB.IPCB_Primitive primitive in sourcePrimitives)
            {
                try
                {
                    // The keepout test comes before the type test, so a keepout pad or region
                    // never reaches the hole, cutout or copper buckets.
                    if (primitive.GetState_IsKeepout() || primitive.GetState_Layer() == PCB.TV6_Layer.eV6_KeepOutLayer)
                    {
                        keepOuts.Add(primitive);
                        continue;
                    }
                    PCB.TObjectId type = primitive.GetState_ObjectID();
                    if (sortedPrimitives.ContainsKey(type))
                        sortedPrimitives[type].Add(primitive);
                }
                catch (Exception ex) // catch exceptions: input files are damaged or something else - it's the export error
                {
                    // The error names the primitive's object type rather than its identifier.
                    throw new InformationMessageException("Exception while sort board primitive " + primitive.GetState_ObjectIDString(), ex);
                }
            }
        }

        /// <summary>
        /// Builds a hole for a multilayer pad with a drilled hole; returns null for any other pad.
        /// A repeated identifier is still returned and added, and is also recorded in
        /// duplicateDesignators.
        /// </summary>
        private BoardHole GetHole(PCB.IPCB_Pad pad, HashSet<string> designators, Dictionary<string, List<BoardHole>> duplicateDesignators)
        {
            // if it not multilayer via - don't try to export it - will be added with tracks
            if (pad.GetState_Layer() != PCB.TV6_Layer.eV6_MultiLayer || pad.GetState_HoleSize() == 0)
                return null;

            HoleType boardHoleType;
            switch (pad.GetState_HoleType())
            {
                case PCB.TExtendedHoleType.eRoundHole:
                    boardHoleType = HoleType.Round;
                    break;
                case PCB.TExtendedHoleType.eSlotHole:
                    boardHoleType = HoleType.Slot;
                    break;
                case PCB.TExtendedHoleType.eSquareHole:
                    boardHoleType = HoleType.Square;
                    break;
                default:
                    // An unknown hole type throws, and CollectHoles rewraps it with the pad
                    // identifier, stopping the export.
                    throw new Exception();
            }

            string id = pad.GetState_Identifier();
            string componentDesignator = null;
            // Free pads have no component, so AssociatedComponentDesignator stays null for them.
            PCB.IPCB_Component component = pad.GetState_Component();
            if (component != null)
                componentDesignator = AdBoardUtil.GetComponentDesignator(component);

            BoardHole boardHole = new BoardHole()
            {
                Designator = id,
                HoleType = boardHoleType,
                Location = new BoardPoint(pad.GetState_XLocation(), pad.GetState_YLocation()),
                Rotation = pad.GetState_HoleRotation() + pad.GetState_Rotation(),
                Pad = pad,
                AssociatedComponentDesignator = componentDesignator,
                IsPlated = pad.GetState_Plated()
            };

            if (boardHoleType == HoleType.Round)
            {
                // Round holes use the hole size as diameter, e.g. 40 gives Size (40, 40).
                boardHole.Diameter = pad.GetState_HoleSize();
                boardHole.Size = new BoardPoint(boardHole.Diameter, boardHole.Diameter);
            }
            else if (boardHoleType == HoleType.Slot)
            {
                // Size is (hole width, hole size); a zero width falls back to a square of the hole
                // size, e.g. width 0 and size 50 gives (50, 50).
                boardHole.Size = new BoardPoint(pad.GetState_HoleWidth(), pad.GetState_HoleSize());
                if (boardHole.Size.X == 0)
                    boardHole.Size = new BoardPoint(boardHole.Size.Y, boardHole.Size.Y);

                // add corrective work in Xcode actually size Y and X is same location, so in Gui Size X is size Y
                if (_adFlavor == Contracts.PlatformFlavor.SWPCB)
                    boardHole.Size = new BoardPoint(boardHole.Size.Y, boardHole.Size.Y);

                // Diameter follows the final X size, after the flavor adjustment.
                boardHole.Diameter = boardHole.Size.X;
            }
            else if (boardHoleType == HoleType.Square)
            {
                // Square holes read hole size as X and hole width as Y, then store them swapped in
                // Size.
                int sizeX = pad.GetState_HoleSize();
                int sizeY = pad.GetState_HoleWidth();

                if (sizeY < sizeX) // by default size X = size Y if it not slot or square
                {
                    sizeY = sizeX;
                    boardHole.HoleType = HoleType.Round;
                }

                // Example: size 40 and width 60 gives Size (60, 40) and Diameter 60; size 40 and
                // width 20 raises Y to 40, changes the type to Round and gives (40, 40).
                boardHole.Size = new BoardPoint(sizeY, sizeX);
                boardHole.Diameter = boardHole.Size.X;
            }

            // Add returns false for an identifier already seen in this export, from a pad or
            // otherwise; the hole is then listed under that identifier.
            if (!designators.Add(id))
            {
                List<BoardHole> duplicates;
                if (!duplicateDesignators.TryGetValue(id, out duplicates))
                {
                    duplicates = new List<BoardHole>();
                    duplicateDesignators.Add(id, duplicates);
                }
                duplicates.Add(boardHole);
            }
            return boardHole;
        }


        /// <summary>
        /// Accepts only simple regions of board-cutout kind and returns null for others. A non-null
        /// name is registered and becomes the designator; a null name is left for
        /// WriteMissingCutoutRegionNamesToBoard.
        /// </summary>
        private BoardCutout GetCutout(PCB.IPCB_Region region, HashSet<string> designators, HashSet<string> duplicateDesignators)
        {
            if (region.GetState_Kind() != PCB.TRegionKind.eRegionKind_BoardCutout)
                return null;

            if (!region.IsSimpleRegion())
                return null;

            string designator = region.GetState_Name();

            ComplexShape shape = PcbToShapeFactory.GetGeometricShape(region);
            // Location is left at the default point; the region geometry comes only from the
            // converted shape.
            BoardPoint location = new BoardPoint();

            BoardCutout boardCutout = new BoardCutout()
            {
                Shape = shape,
                Location = location,
            };
            if (designator != null)
            {
                // The name is kept as the designator even when it is a duplicate; the caller fails
                // later through EnsureNoDuplicateDesignators.
                if (!designators.Add(designator))
                    duplicateDesignators.Add(designator);
                boardCutout.Designator = designator;
            }
            return boardCutout;
        }

        private BoardKeepout GetKeepout(PCB.IPCB_Primitive primitive)
        {
            return null;
        }

        /// <summary>
        /// Returns a circle for vias and round pads, a contour outline with optional holes for
        /// other supported objects, and null for unsupported types or non-copper regions.
        /// </summary>
        private BoardCopperRegion GetCopperRegion(PCB.IPCB_Primitive primitive)
        {
            PCB.TObjectId objectType = primitive.GetState_ObjectID();

            // here we can include some PCB objects in case of if eID not supported by PCB SDK
            if (objectType != PCB.TObjectId.eTrackObject &&
                objectType != PCB.TObjectId.eViaObject &&
                objectType != PCB.TObjectId.eRegionObject &&
                objectType != PCB.TObjectId.eFillObject &&
                objectType != PCB.TObjectId.ePadObject)
                return null;

            if(objectType == PCB.TObjectId.eRegionObject)
            {
                var region = (PCB.IPCB_Region)primitive;
                if(region.GetState_Kind() != PCB.TRegionKind.eRegionKind_Copper)
                    return null;
            }

            // The layer name is resolved through the board layer stack and used both as
            // constructor argument and as LayerName.
            PCB.IPCB_LayerStack LayerStack = _board.GetState_LayerStack();
            PCB.TV6_Layer layerID = primitive.GetState_Layer();
            PCB.IPCB_LayerObject Var_LayerObject = LayerStack.LayerObject(layerID);
            string layerName = Var_LayerObject.GetState_LayerName();


            // A via becomes one circle of its copper size at its location; no hole shape is added.
            if (objectType == PCB.TObjectId.eViaObject)
            {
                PCB.IPCB_Via via = (PCB.IPCB_Via)primitive;
                var circle = new CircleShape()
                {
                    Center = new BoardPoint(via.GetState_XLocation(), via.GetState_YLocation()),
                    Diameter = via.GetState_Size()
                };

                return new BoardCopperRegion(layerName)
                {
                    LayerName = layerName,
                    OutlineShapes = new List<GeometricShape> { circle }
                };
            }
            else if (objectType == PCB.TObjectId.ePadObject)
            {
                PCB.IPCB_Pad pad = (PCB.IPCB_Pad)primitive;
                PCB.V7_LayerBase layer = Var_LayerObject.V7_LayerID();
                PCB.TShape shape = pad.GetState_ShapeOnLayer(layer);
                int sizeX = pad.GetState_XSizeOnLayer(layer);
                int sizeY = pad.GetState_YSizeOnLayer(layer);

                // The && binds tighter than ||, so a circle pad always qualifies and a rounded pad
                // only when square, e.g. rounded 60 x 60 gives a circle of diameter 60 while
                // rounded 60 x 40 falls through to the contour path.
                if(shape == PCB.TShape.eCircleShape || shape == PCB.TShape.eRounded && sizeX == sizeY)
                {
                    var circle = new CircleShape()
                    {
                        Center = new BoardPoint(pad.GetState_XLocation(), pad.GetState_YLocation()),
                        Diameter = sizeX
                    };

                    return new BoardCopperRegion(layerName)
                    {
                        LayerName = layerName,
                        OutlineShapes = new List<GeometricShape> { circle }
                    };
                }
            }

            // Every case not returned above, including non-circular pads, regions and fills, is
            // traced by the contour maker.
            PCB.IPCB_ContourMaker maker = PCB.IPCB_ServerInterfaceHelper.PCBContourMaker(PCB.GlobalVars.PCBServer);

            List<GeometricShape> outlines = new List<Contracts.GeometricShape>();
            List<GeometricShape> holes = new List<Contracts.GeometricShape>();
            // Expansion 0 traces the primitive at its own size on its own layer.
            var polyContour = maker.MakeContour(primitive, 0, layerID);
            for (int i = 0; i < polyContour.GetState_Count(); i++)
            {
                var contour = polyContour.GetState_Contour(i);
                bool isHole = polyContour.GetState_IsHole(i);
                int itemsCount = contour.GetState_Count();
                // Empty contours are skipped, so they never produce a polyline without points.
                if (itemsCount == 0)
                    continue;
                List<BoardPoint> pointsList = new List<BoardPoint>(itemsCount);
                for (int j = 0; j < itemsCount; j++)
                {
                    BoardPoint point = new BoardPoint()
                    {
                        X = contour.GetState_PointX(j),
                        Y = contour.GetState_PointY(j)
                    };
                    pointsList.Add(point);
                }

                var shape =  new PolylineShape()
                {
                    Points = pointsList.ToArray()
                };
                // Each contour goes to holes or outlines by its hole flag, keeping the contour's
                // point order.
                if (isHole)
                    holes.Add(shape);
                else
                    outlines.Add(shape);
            }

            return new BoardCopperRegion(layerName)
            {
                LayerName = layerName, 
                OutlineShapes = outlines.ToList(),
                HoleShapes = holes.Count == 0 ? null : holes.ToList()
            };
        }

        /// <summary>
        /// Copies location, copper and hole diameters and the start and stop layer names.
        /// </summary>
        private BoardVia GetVia(PCB.IPCB_Via via)
        {
            PCB.IPCB_LayerStack LayerStack = _board.GetState_LayerStack();
            PCB.IPCB_LayerObject layerObject = via.GetState_StartLayer();
            string layerName = layerObject.GetState_LayerName();
            
            return new BoardVia()
            {
                Location = new BoardPoint(via.GetState_XLocation(), via.GetState_YLocation()),
                CopperDiameter = via.GetState_Size(),
                HoleDiameter = via.GetState_HoleSize(),
                StartLayerName = via.GetState_StartLayer().GetState_LayerName(),
                EndLayerName = via.GetState_StopLayer().GetState_LayerName(),
            };
        }

        /// <summary>
        /// Gives each unnamed cutout the next free "Cutout N" name, writes it to the board region
        /// and registers it. The counter is shared across all regions, so names increase across the
        /// loop.
        /// </summary>
        private void WriteMissingCutoutRegionNamesToBoard(Dictionary<PCB.IPCB_Region, Contracts.BoardCutout> cutoutsByRegions, HashSet<string> allDesignators)
        {
            int generatedCutoutNumber = 1;
            foreach (KeyValuePair<PCB.IPCB_Region, BoardCutout> cutoutAndRegionPair in cutoutsByRegions)
            {
                BoardCutout boardCutout = cutoutAndRegionPair.Value;
                PCB.IPCB_Region region = cutoutAndRegionPair.Key;

                if (boardCutout.Designator == null)
                {
                    string newName = null;
                    // Example: if "Cutout 1" is taken, the first unnamed cutout gets "Cutout 2"
                    // and the next gets "Cutout 3".
                    do
                    {
                        newName = $"Cutout {generatedCutoutNumber}";
                        generatedCutoutNumber++;
                    } while(allDesignators.Contains(newName, StringComparer.InvariantCultureIgnoreCase));

                    // The name is written inside BeginModify and EndModify, so the change is made
                    // on the board document itself.
                    region.BeginModify();
                    region.SetState_Name(newName);
                    region.EndModify();
                    boardCutout.Designator = newName;
                    // Registered at once, so later generated names and component designators are
                    // checked against it.
                    allDesignators.Add(newName);
                }
            }
        }

        /// <summary>
        /// Sets BodyShape on each type, reports progress, and removes types that got no shape. When
        /// folder export is enabled it first resolves and creates the model output folder.
        /// </summary>
        private void ExportComponents(List<Contracts.BoardComponentType> componentTypes)
        {
            // Example: 10 types give 3, so updates happen after types 3, 6 and 9; fewer than 3
            // types give 0 and an update after every type.
            int pocesComponent = componentTypes.Count() / classifyComponentStageProgressStepsCount;
            int processedComponentsCount = 0;

            string originalModelsExportPath = null;
            if (_configuration.Export3DBodyModelsToFolder)
            {
                var boardFileName = _board.GetState_FileName();
                var boardFilePath = System.IO.Path.GetDirectoryName(boardFileName);
                var boardFileNameWithoutExt = System.IO.Path.GetFileNameWithoutExtension(boardFileName);

                // An unsaved board has no directory, so export to a folder beside the board is
                // refused with a message to the user.
                if (string.IsNullOrEmpty(boardFilePath))
                    throw new InformationMessageException("Cannot locate board file path. Please save your board before using SOLIDWORKS PCB Connector.");

                if (_configuration.LocalFilesTestMode)
                {
                    // Test mode writes to the configured folder instead of the board's directory.
                    originalModelsExportPath = _applicationSpecificConfiguration.LocalTestModelsFolderPath;
                }
                else
                {
                    // Otherwise models go into a fixed nested folder built from the board file's
                    // name, next to the board file.
                    originalModelsExportPath = Path.Combine(boardFilePath,
                        $"{boardFileNameWithoutExt} SolidWorks Collaboration\\Exported 3D Models");
                }

                if (!Directory.Exists(originalModelsExportPath))
                {
                    // Created on demand, including any missing parent folders.
                    Directory.CreateDirectory(originalModelsExportPath);
                }
            }

            // Removal is deferred to a second loop because removing from componentTypes while the
            // foreach enumerates it would throw.
            var componentTypesForRemoval = new List<BoardComponentType>();
            foreach (var componentType in componentTypes)
            {
                // A null path means folder export is off; shapes are still built, but without
                // model data.
                componentType.BodyShape = RetrieveBodyShape(componentType, originalModelsExportPath, _configuration.LocalFilesTestMode);
                if (componentType.BodyShape == null)
                    componentTypesForRemoval.Add(componentType);

                processedComponentsCount++;
                if (pocesComponent == 0 || processedComponentsCount % pocesComponent == 0) // if we have less then 3 components - update it, or every 1/3 of all components
                {
                    _progressUtil.Update(true);
                    // On cancel the loop exits early and no further bodies are exported.
                    if (_progressUtil.Cancelled)
                        return;
                }
            }

            foreach (var removalItem in componentTypesForRemoval)
            {
                componentTypes.Remove(removalItem);
            }
        }

        /// <summary>
        /// Finds or creates the type for a placed component and adds one BoardComponent instance to
        /// it, registering its designator in the shared set.
        /// </summary>
        private void GetComponent(PCB.IPCB_Component component, Dictionary<string, BoardComponentType> componentTypesByIds, HashSet<string> designators, HashSet<string> duplicateDesignators, bool exportProperties)
        {
            string pattern = component.GetState_Pattern() ?? "";
            // Example: pattern "SOIC8" with a non-null source id and library reference "LM358"
            // gives "SOIC8_LM358"; with no source id the id is just "SOIC8".
            string id = component.GetState_SourceUniqueId() != null ? pattern + "_" + component.GetState_SourceLibReference() : pattern;
            id = AdBoardUtil.RemoveIllegalCharactersInModelName(id);

            BoardComponentType boardComponentType;
            // Properties come from the first instance that creates the type; later instances of
            // the same type do not change them.
            if (!componentTypesByIds.TryGetValue(id, out boardComponentType))
            {
                boardComponentType = new BoardComponentType
                {
                    Id = id
                };
                if (exportProperties)
                    boardComponentType.Properties = GetComponentProperties(component);

                componentTypesByIds.Add(id, boardComponentType);
            }


            string designator = AdBoardUtil.GetComponentDesignator(component);
            if (!designators.Add(designator))
                duplicateDesignators.Add(designator);

            var components = boardComponentType.Components;
            BoardComponent boardComponent = new BoardComponent
            {
                Id = boardComponentType.Id + "_" + designator,
                Designator = designator,
                Component = component,
                ComponentType = boardComponentType,
                Location = new BoardPoint(component.GetState_XLocation(), component.GetState_YLocation()),
                Rotation = MathUtilities.ToPositiveAngle(component.GetState_Rotation()),
                Placement = component.GetState_Layer() == PCB.TV6_Layer.eV6_TopLayer ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom
            };
            components.Add(boardComponent);
        }

        /// <summary>
        /// Treats a free 3D body as its own component: its identifier is both the type id and the
        /// designator, and its model rotations are kept separately from Rotation.
        /// </summary>
        private void GetStandaloneComponentBody(PCB.IPCB_ComponentBody componentBody, Dictionary<string, BoardComponentType> componentTypesByIds, HashSet<string> designators, HashSet<string> duplicateDesignators)
        {
            string id = componentBody.GetState_Identifier();
            // A body with no identifier gets a generated name that is written back to the board,
            // so later exports find the same name.
            if(id == null)
            {
                // The "N" format gives 32 hex digits without hyphens.
                id = "3D_Body_" + Guid.NewGuid().ToString("N");
                componentBody.BeginModify();
                componentBody.SetState_Name(id);
                componentBody.EndModify();
            }

            BoardComponentType boardComponentType;
            if (!componentTypesByIds.TryGetValue(id, out boardComponentType))
            {
                boardComponentType = new BoardComponentType
                {
                    Id = id
                };
                componentTypesByIds.Add(id, boardComponentType);
            }

            string designator = id;
            if (!designators.Add(designator))
                duplicateDesignators.Add(designator);

            var components = boardComponentType.Components;
            PCB.IPCB_Model boardModel = componentBody.GetModel();
            PCB.CoordPoint origin = boardModel.GetOrigin();
            // Model spins and standoff are read from the model and copied onto the instance as
            // Free3DBody values.
            boardModel.GetState(out double spinX, out double spinY, out double spinZ, out int standoffheight);
            BoardComponent boardComponent = new BoardComponent
            {
                Id = id,
                Designator = designator,
                StandaloneComponentBody = componentBody,
                ComponentType = boardComponentType,
                Location = new BoardPoint(origin.X, origin.Y),
                Rotation = 0,
                Placement = componentBody.GetBodyProjection() == PCB.TBoardSide.eBoardSide_Top ? BoardComponentPlacement.Top : BoardComponentPlacement.Bottom,
                IsFree3DBody = true,
                Free3DBody_RotationX = spinX,
                Free3DBody_RotationY = spinY,
                Free3DBody_RotationZ = spinZ,
                Free3DBody_StandoffHeight = standoffheight,
            };

            components.Add(boardComponent);
        }

        /// <summary>
        /// Uses the first instance of a type to produce a shape; free bodies go straight to their
        /// own path, while components are copied to the origin first so the model is exported in
        /// the component's own frame.
        /// </summary>
        private ComponentBodyShape RetrieveBodyShape(BoardComponentType componentType, string componentBodyModelsExportPath, bool localTestMode)
        {
            if (!componentType.Components.Any())
                return null;

            var boardComponent = componentType.Components[0];
            if (boardComponent.StandaloneComponentBody != null)
                return GetStandaloneComponentBodyShape((PCB.IPCB_ComponentBody)boardComponent.StandaloneComponentBody, boardComponent, componentBodyModelsExportPath);
            // Works on a replica with children, so the layer, rotation and location changes below
            // do not move the placed component.
            PCB.IPCB_Component component = ((PCB.IPCB_Component)boardComponent.Component).ReplicateWithChildren() as PCB.IPCB_Component;
            // Top layer, zero rotation and origin location make every instance of a type yield the
            // same model regardless of placement.
            component.SetState_Layer(PCB.TV6_Layer.eV6_TopLayer);
            component.SetState_Rotation(0);
            component.SetState_XLocation(0);
            component.SetState_YLocation(0);

            ComponentBodyShape bodyShape = GetComponentShape(component, boardComponent, componentBodyModelsExportPath, localTestMode);

            // The replica is released after the shape is built.
            component.FreePrimitives();
            return bodyShape;
        }

        /// <summary>
        /// Looks up the schematic part whose unique id equals the file-name part of the component's
        /// source unique id and returns its parameters as name/value pairs in parameter order;
        /// returns null at the first missing piece.
        /// </summary>
        private Tuple<string, string>[] GetComponentProperties(PCB.IPCB_Component component)
        {
            if (_currentADProject == null)
                return null;
            string sourceFileName = Path.GetFileName(component.GetState_SourceUniqueId());
            if (string.IsNullOrEmpty(sourceFileName))
                return null;

            // The flattened project document is searched, so parts from all sheets are candidates.
            var document = _currentADProject.DM_DocumentFlattened();
            if (document == null)
                return null;

            EDP.IPart part = FindPart(document, sourceFileName);
            if (part == null)
                return null;

            var propertyCount = part.DM_ParameterCount();
            var result = new List<Tuple<string, string>>();
            for (int i = 0; i < propertyCount; i++)
            {
                var property = part.DM_Parameters(i);
                result.Add(new Tuple<string, string>(property.DM_Name(), property.DM_Value()));
            }
            return result.ToArray();
        }

        /// <summary>
        /// Gives a free body a fixed square outline and height. When a folder is given, it saves
        /// the body model on every export and hashes the saved file's bytes, with no checksum-file
        /// reuse.
        /// </summary>
        private ComponentBodyShape GetStandaloneComponentBodyShape(PCB.IPCB_ComponentBody componentBody, BoardComponent boardComponent, string componentBodyModelsExportPath)
        {
            var shape = new ComponentBodyShape();
            // The outline is a fixed square from -800000 to 800000 on both axes, and the height
            // uses the same 800000, whatever the body's real size.
            int boardSizeIU = 8 * 100000;
            shape.Shape = new PolylineShape
            {
                Points = new[] {
                        new BoardPoint(-boardSizeIU, -boardSizeIU),
                        new BoardPoint(boardSizeIU, -boardSizeIU),
                        new BoardPoint(boardSizeIU, boardSizeIU),
                        new BoardPoint(-boardSizeIU, boardSizeIU)
                    }
            };
            shape.Height = boardSizeIU;

            if (componentBodyModelsExportPath != null)
            {
                // The file is named after the type id, which for a free body is its identifier, so
                // a second export overwrites the same file.
                var exportFilePath = Path.Combine(componentBodyModelsExportPath, boardComponent.ComponentType.Id + ".x_t");
                componentBody.SaveModelToFile(exportFilePath);
                shape.ModelData = new Contracts.Board3dBodyModelData()
                {
                    ModelFilePath = exportFilePath,
                    ModelFileHash = CalculateFileHash(exportFilePath),
                    ModelFileExtension = ".x_t",
                    ModelDisplayName = AdBoardUtil.RemoveIllegalCharactersInModelName(boardComponent.ComponentType.Id)
                };
            }
            
            return shape;
        }

        /// <summary>
        /// Returns null when the component has no visible bodies, which makes ExportComponents drop
        /// the type. Otherwise it returns the fixed square shape and, with a folder, exports or
        /// reuses the model file through ExportModel3dBody.
        /// </summary>
        private ComponentBodyShape GetComponentShape(PCB.IPCB_Component component, BoardComponent boardComponent, string componentBodyModelsExportPath, bool localTestMode)
        {
            PCB.IPCB_ComponentBody[] childComponentBodies = GetChildComponentBodies(component);
            if (childComponentBodies.Length == 0)
                return null;

            ComponentBodyShape shape = new ComponentBodyShape();

            int boardSizeIU = 8 * 100000;
            shape.Shape = new PolylineShape
            {
                Points = new[] {
                        new BoardPoint(-boardSizeIU, -boardSizeIU),
                        new BoardPoint(boardSizeIU, -boardSizeIU),
                        new BoardPoint(boardSizeIU, boardSizeIU),
                        new BoardPoint(-boardSizeIU, boardSizeIU)
                    }
            };
            shape.Height = boardSizeIU;

            if (componentBodyModelsExportPath != null)
            {
                // The base path has no extension because Model3dBodyExportDetails appends ".x_t"
                // and ".checksum" itself.
                var modelName = Path.Combine(componentBodyModelsExportPath, boardComponent.ComponentType.Id);
                var modelFullName = modelName + ".x_t";
                // The returned hash describes the body geometry, not the file bytes, so an
                // unchanged geometry yields the same hash even if the file is re-saved.
                var modelFileHash = this.ExportModel3dBody(modelName, component, childComponentBodies);
                shape.ModelData = new Contracts.Board3dBodyModelData()
                {
                    ModelFilePath = modelFullName,
                    ModelFileHash = modelFileHash,
                    ModelFileExtension = ".x_t",
                    ModelDisplayName = AdBoardUtil.RemoveIllegalCharactersInModelName(boardComponent.ComponentType.Id)
                };
                if (localTestMode)
                {
                    // In test mode only the bare file name is recorded alongside the full path.
                    shape.ModelData.LocalTestFileName = Path.GetFileName(modelFullName);
                }
            }
            return shape;
        }

        /// <summary>
        /// Exports the model unless both the model file and its checksum file exist and the stored
        /// hash equals the hash of the current body description; it returns the geometry hash in
        /// every case.
        /// </summary>
        public string ExportModel3dBody(string fileNameWithoutExtension, PCB.IPCB_Component component, PCB.IPCB_ComponentBody[] componentBodies)
        {
            var exportDetails = new Model3dBodyExportDetails(fileNameWithoutExtension);
            exportDetails.LoadDetailsFromComponentBodies(componentBodies);
            // Missing either file forces an export, so deleting the checksum file is enough to
            // force a new model.
            if (!this.IsExportFilesExist(exportDetails))
            {
                DoExport(component, componentBodies, exportDetails);
                return exportDetails.FileHash;
            }
            else
            {
                exportDetails.LoadDetailsFromHashFile();
                // A checksum file with an empty or unreadable first line never matches, so the
                // model is exported again.
                if (exportDetails.ComponentHash == exportDetails.FileHash)
                    return exportDetails.FileHash;
                else
                {
                    DoExport(component, componentBodies, exportDetails);
                    return exportDetails.FileHash;
                }
            }
        }

        /// <summary>
        /// Saves the model first and only then records the new hash and description, so the
        /// checksum file is not rewritten if saving the model throws.
        /// </summary>
        private void DoExport(PCB.IPCB_Component component, PCB.IPCB_ComponentBody[] componentBodies, Model3dBodyExportDetails exportDetails)
        {
            component.SaveModelToFile(exportDetails.ModelFileName);
            exportDetails.FileHash = exportDetails.ComponentHash;
            exportDetails.FileChecksumLocation = exportDetails.ComponentChecksumLocation;
            exportDetails.SaveDetailsToFile();
        }

        private bool IsExportFilesExist(Model3dBodyExportDetails details)
        {
            if (!System.IO.File.Exists(details.ModelFileName))
                return false;
            if (!System.IO.File.Exists(details.HashFileName))
                return false;
            return true;
        }

        /// <summary>
        /// Gathers the component's non-hidden body objects across all layers through a group
        /// iterator restricted to component bodies.
        /// </summary>
        private PCB.IPCB_ComponentBody[] GetChildComponentBodies(PCB.IPCB_Component component)
        {
            List<PCB.IPCB_ComponentBody> bodies = new List<PCB.IPCB_ComponentBody>();

            PCB.TObjectSet worOnlyComponentBodies = new PCB.TObjectSet();
            worOnlyComponentBodies.Add(PCB.TObjectId.eComponentBodyObject);

            PCB.IPCB_GroupIterator iterator = component.GroupIterator_Create();
            // The object-type filter is applied twice, once as a set and once as a transport mask;
            // both describe component bodies only.
            iterator.AddFilter_ObjectSet(worOnlyComponentBodies);
            iterator.AddFilter_ObjectSet(new DXP.TransportSet(DXP.SetHelper<PCB.TObjectId>.GetSetMask(worOnlyComponentBodies, worOnlyComponentBodies.Count)));
            // The layer filter covers all layers, so bodies on any mechanical layer are found.
            iterator.AddFilter_LayerSet(new DXP.TransportSet(DXP.SetHelper<PCB.TLayerPartition>.GetSetMask(PCB.PCBConstant.AllLayersSet, PCB.PCBConstant.AllLayersSet.Count)));
            PCB.IPCB_ComponentBody body = (PCB.IPCB_ComponentBody)iterator.FirstPCBObject();
            while (body != null)
            {
                // Hidden bodies are skipped, so a component whose bodies are all hidden gets no
                // shape and is dropped.
                if (!body.IsHidden())
                    bodies.Add(body);
                body = (PCB.IPCB_ComponentBody)iterator.NextPCBObject();
            }
            return bodies.ToArray();
        }

        /// <summary>
        /// Hashes the full file contents with MD5 and returns the digest in Base64.
        /// </summary>
        private string CalculateFileHash(string fileName)
        {
            using (var md5 = System.Security.Cryptography.MD5.Create())
            {
                using (var stream = System.IO.File.OpenRead(fileName))
                {
                    return Convert.ToBase64String(md5.ComputeHash(stream));
                }
            }
        }

        /// <summary>
        /// Linear scan that returns the first part whose unique id matches case-insensitively, or
        /// null when none matches.
        /// </summary>
        private EDP.IPart FindPart(EDP.IDocument document, string id)
        {
            EDP.IPart part = null;
            for (int i = 0; i < document.DM_PartCount(); i++)
            {
                part = document.DM_Parts(i);
                if (string.Equals(part.DM_UniqueId(), id, StringComparison.OrdinalIgnoreCase))
                {
                    return part;
                }
            }

            return null;
        }


    }
}
