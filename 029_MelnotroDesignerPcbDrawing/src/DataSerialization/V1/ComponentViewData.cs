/*
 * Converts a ComponentView to and from its V1 serialized form. ToData copies the view settings
 * into the contract, stores line styles as resource ids taken from the environment, and keeps the
 * assembly projection only when it differs from the board's. ToObject rebuilds the view, resolves
 * those ids through the environment's providers, and uses fallbacks where a member is unset or in
 * legacy form. Several settings are stored twice, as an attributed legacy member and as a nullable
 * V2 integer. On read, the V2 value is passed to Extensions.ToObject with the legacy value as the
 * fallback argument. Both directions run the inherited fill step after the type-specific members.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Runtime.Serialization;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.Assembly;
using ContractsComponentDisplaySettings = Melnotro.Designer.PcbDrawing.Contracts.ComponentDisplaySettings;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    [DataContract]
    internal class ComponentViewData : BoardViewBaseData
    {
        /// <summary>
        /// Written next to ViewSideV2 on every save. On load it only supplies the fallback argument
        /// that Extensions.ToObject receives alongside ViewSideV2.
        /// </summary>
        [DataMember]
        [ObsoleteV19]
        public BoardAssemblyViewSideData ViewSide { get; set; }

        [DataMember]
        public int? ViewSideV2 { get; set; }

        [DataMember]
        public string ComponentDesignator { get; set; }

        [DataMember]
        public string Variant { get; set; }

        [DataMember]
        public int BoardShapeLineStyleId { get; set; }

        [DataMember]
        public int ComponentLineStyleId { get; set; }

        [DataMember]
        public HoleDisplayMode HoleDisplayMode { get; set; }

        [DataMember]
        public double MinimumHoleDiameter { get; set; }

        [DataMember]
        public ComponentDisplaySettingsData ComponentDisplaySettings { get; set; }

        [DataMember]
        public ViewComponentDisplaySettingsData ViewComponentDisplaySettingsData { get; set; }

        /// <summary>
        /// Kept in step with SilkScreenDisplayMode on save: it is true whenever the mode is not
        /// None. On load it is read only to upgrade a None mode.
        /// </summary>
        [DataMember]
        [ObsoleteV20]
        public bool ShowSilkScreen { get; set; }

        [DataMember]
        public SilkScreenDisplayMode SilkScreenDisplayMode { get; set; }

        [DataMember]
        public bool UseProjection { get; set; }

        [DataMember]
        public BoardProjectionInformationData ProjectionInformation { get; set; }

        [DataMember]
        public double DistanceToBoard { get; set; }

        [DataMember]
        public bool ShowSmdPads { get; set; }

        [DataMember]
        public ColorData SmdPadsColor { get; set; }

        [DataMember]
        public ColorData ThroughHolePadsColor { get; set; }

        [DataMember]
        public bool ShowThroughHolePads { get; set; }

        [DataMember]
        public ColorData WireBondingColor { get; set; }

        /// <summary>
        /// Nullable, so a missing value can be told apart from a set one. On load, null falls back
        /// to WithOverrideColor before the feature check further down.
        /// </summary>
        [DataMember]
        public int? BondWiresDisplayMode { get; set; }

        [DataMember]
        public ColorData DiePadColor { get; set; }

        [DataMember]
        public bool ShowDiePads { get; set; }

        /// <summary>
        /// Before conversion, the ComponentDisplaySettings are wrapped in a container together with
        /// the view's designator and a null third argument. Both line style fields hold ids from
        /// the environment's LineStyleIdProvider. On load, ToObject resolves those same ids through
        /// LineStyleProvider.
        /// </summary>
        public static new ComponentViewData ToData(ComponentView obj, IFillDataEnvironment environment)
        {
            var data = new ComponentViewData
            {
                ComponentDesignator = obj.ComponentDesignator,
                Variant = obj.Variant,
                ViewSide = BoardAssemblyViewSideDataConverter.FromObject(obj.ViewSide),
                ViewSideV2 = obj.ViewSide.ToDataV2(),
                HoleDisplayMode = obj.HoleDisplayMode,
                MinimumHoleDiameter = obj.MinimumHoleDiameter,
                ComponentDisplaySettings =
                    ComponentDisplaySettingsData.FromObject(
                        new ComponentDisplaySettingsContainer(obj.ComponentDesignator, obj.ComponentDisplaySettings,
                            null), environment: environment),
                ViewComponentDisplaySettingsData =
                    DataSerialization.V1.ViewComponentDisplaySettingsData.FromObject(
                        obj.ViewComponentDisplaySettings, environment: environment),
                SilkScreenDisplayMode = obj.SilkScreenDisplayMode,
                ShowSilkScreen = obj.SilkScreenDisplayMode != SilkScreenDisplayMode.None,
                UseProjection = obj.UseProjection,
                BoardShapeLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.BoardShapeLineStyle),
                ComponentLineStyleId = environment.LineStyleIdProvider.GetResourceId(obj.ComponentLineStyle),
                DistanceToBoard = obj.DistanceToBoard,
                ShowSmdPads = obj.ShowSmdPads,
                SmdPadsColor = ColorData.FromObject(obj.SmdPadsColor),
                ShowThroughHolePads = obj.ShowThroughHolePads,
                ThroughHolePadsColor = ColorData.FromObject(obj.ThroughHolePadsColor),
                WireBondingColor = ColorData.FromObject(obj.WireBondingColor),
                BondWiresDisplayMode = obj.BondWiresDisplayMode.ToDataV2(),
                DiePadColor = ColorData.FromObject(obj.DiePadColor),
                ShowDiePads = obj.ShowDiePads
            };

            // The projection is written only when it is set and compares unequal to the board's
            // projection. On load, a missing ProjectionInformation falls back to the loading
            // document's board projection. So a view that shared the board's projection is linked
            // to that document's board projection again.
            if (obj.AssemblyProjectionInfo != null && obj.BoardData.Projection != obj.AssemblyProjectionInfo)
            {
                data.ProjectionInformation = BoardProjectionInformationData.ToData(obj.AssemblyProjectionInfo, environment);
            }
            FillData(data, obj, environment);
            return data;
        }

        public override DrawingDocumentItem ToObject(DrawingDocumentPage page, IFillObjectEnvironment environment)
        {
            // The initializer sets only the plain members. Resource lookups, nested settings,
            // colors and the projection follow below, and most of them are applied only when
            // stored data is present, so otherwise the view keeps its own defaults.
            var res = new ComponentView(Id, ComponentDesignator)
            {
                Variant = Variant,
                ViewSide = Extensions.ToObject(ViewSideV2, BoardAssemblyViewSideDataConverter.ToObject(ViewSide)),
                HoleDisplayMode = HoleDisplayMode,
                MinimumHoleDiameter = MinimumHoleDiameter,
                SilkScreenDisplayMode = SilkScreenDisplayMode,
                ShowSmdPads = ShowSmdPads,
                ShowThroughHolePads = ShowThroughHolePads,
                BondWiresDisplayMode = Extensions.ToObject(BondWiresDisplayMode, Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor),
                ShowDiePads = ShowDiePads
            };

            // ToData sets ShowSilkScreen only when the mode is not None, so data written by it
            // never matches here. A record with mode None but ShowSilkScreen true is read as
            // WithoutComponents.
            if (res.SilkScreenDisplayMode == SilkScreenDisplayMode.None && ShowSilkScreen)
            {
                res.SilkScreenDisplayMode = SilkScreenDisplayMode.WithoutComponents;
            }

            // -1 marks that no line style id was stored. The view then keeps the line style it was
            // constructed with.
            if (BoardShapeLineStyleId != -1)
            {
                res.BoardShapeLineStyle = environment.LineStyleProvider.GetResource(BoardShapeLineStyleId);
            }

            if (ComponentLineStyleId != -1)
            {
                res.ComponentLineStyle = environment.LineStyleProvider.GetResource(ComponentLineStyleId);
            }

            if (ComponentDisplaySettings != null)
            {
                // The deserialized settings are copied into a fresh instance built from the stored
                // designator and UniqueId. ShowDesignator is then forced off, so whatever value
                // was saved, the loaded settings never show the designator.
                var newSettings = new ContractsComponentDisplaySettings(ComponentDisplaySettings.Designator, ComponentDisplaySettings.UniqueId);
                ComponentDisplaySettings.ToObject(environment).ComponentDisplaySettings.CopyTo(destination: newSettings);
                newSettings.ShowDesignator = false;
                res.ComponentDisplaySettings = newSettings;
            }

            // Each color is optional; a null entry leaves the color the ComponentView starts with.
            if (SmdPadsColor != null)
            {
                res.SmdPadsColor = SmdPadsColor.ToObject();
            }
            if (ThroughHolePadsColor != null)
            {
                res.ThroughHolePadsColor = ThroughHolePadsColor.ToObject();
            }
            if (WireBondingColor != null)
            {
                res.WireBondingColor = WireBondingColor.ToObject();
            }
            if (DiePadColor != null)
            {
                res.DiePadColor = DiePadColor.ToObject();
            }

            if (ViewComponentDisplaySettingsData != null)
            {
                res.ViewComponentDisplaySettings = ViewComponentDisplaySettingsData.ToObject(environment);
            }

            res.AssemblyProjectionInfo = ProjectionInformation != null ? ProjectionInformation.ToObject(environment) : environment.FillingDocument.BoardData.Projection;

            // When WireBondImprovements is off, WithOverrideColor is downgraded to ShowLayerColor.
            // For example, a record with BondWiresDisplayMode null first gets WithOverrideColor
            // from the fallback and then ends as ShowLayerColor.
            if (!GlobalOptions.WireBondImprovements() && res.BondWiresDisplayMode == Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.WithOverrideColor)
            {
                res.BondWiresDisplayMode = Interfaces.Data.Document.Board.Assembly.BondWiresDisplayMode.ShowLayerColor;
            }
            FillObject(res, environment);
            // Set after FillObject, so if the inherited fill step touches DistanceToBoard, the
            // stored value still wins.
            res.DistanceToBoard = DistanceToBoard;
            return res;
        }
    }
}
