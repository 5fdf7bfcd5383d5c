/*
 * Gives item records the context they need while a document is loaded: the document being filled,
 * id-to-style lookups for each style kind, and the preference and parameter services. The style
 * members forward to the providers passed in, so their results depend on those providers. With
 * ResourceProvider, an id of zero or below, or one missing from the table, gives null.
 * AddUpdateDate lets items report dates into the board data of the filling document.
 */
using System;
using System.Collections.Generic;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class FillObjectEnvironment : IFillObjectEnvironment
    {
        public FillObjectEnvironment(
            DrawingDocument fillingDocument,
            IResourceProvider<FillStyle> fillStyleProvider,
            IResourceProvider<FontStyle> fontStyleProvider,
            IResourceProvider<ArrowStyle> arrowStyleProvider,
            IResourceProvider<LineStyle> lineStyleProvider,
            IPreferencesService preferencesService,
            IDocumentParameterService parametersService)
        {
            FillingDocument = fillingDocument;
            FillStyleProvider = fillStyleProvider;
            FontStyleProvider = fontStyleProvider;
            ArrowStyleProvider = arrowStyleProvider;
            LineStyleProvider = lineStyleProvider;
            this.PreferencesService = preferencesService;
            ParametersService = parametersService;
        }

        public DrawingDocument FillingDocument { get; }

        public IResourceProvider<FillStyle> FillStyleProvider { get; }

        public IResourceProvider<FontStyle> FontStyleProvider { get; }

        public IResourceProvider<ArrowStyle> ArrowStyleProvider { get; }

        public IResourceProvider<LineStyle> LineStyleProvider { get; }

        /// <summary>
        /// GroupPattern and LegacyBomDataSource are explicit interface members, so they can be
        /// reached only through an IFillObjectEnvironment reference, and they start as null.
        /// </summary>
        IEnumerable<BomColumnData> IFillObjectEnvironment.GroupPattern { get; set; }

        /// <summary>
        /// Default BOM Old BOM data source of the document.
        /// </summary>
        BomDataSourceData IFillObjectEnvironment.LegacyBomDataSource { get; set; }

        public IDocumentParameterService ParametersService { get; }

        public IPreferencesService PreferencesService { get; }


        public bool ContainsFillStyle(int id) => FillStyleProvider.Contains(id);

        public bool ContainsFontStyle(int id) => FontStyleProvider.Contains(id);

        public bool ContainsArrowStyle(int id) => ArrowStyleProvider.Contains(id);

        public bool ContainsLineStyle(int id) => LineStyleProvider.Contains(id);


        public FillStyle GetFillStyle(int id) => FillStyleProvider.GetResource(id);

        public FontStyle GetFontStyle(int id) => FontStyleProvider.GetResource(id);

        public ArrowStyle GetArrowStyle(int id) => ArrowStyleProvider.GetResource(id);

        public LineStyle GetLineStyle(int id) => LineStyleProvider.GetResource(id);

        /// <summary>
        /// Keeps the earliest date reported: the stored value is replaced when there is none yet or
        /// when it is later than newDate. Reporting times 9, then 4, then 7 leaves 4.
        /// FillingDocument and its BoardData must not be null.
        /// </summary>
        public void AddUpdateDate(DateTime newDate)
        {
            if (!FillingDocument.BoardData.LastUpdate.HasValue
                || FillingDocument.BoardData.LastUpdate.Value > newDate)
            {
                FillingDocument.BoardData.LastUpdate = newDate;
            }
        }
    }
}
