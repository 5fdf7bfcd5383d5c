/*
 * Collects the styles met while a document is saved and hands out numeric ids for them. The
 * constructor creates one id provider per style kind, so fill, font, arrow and line styles are
 * numbered separately, each starting from 1. The same style met twice gets the same id. The
 * Contains and GetResourceId overloads only pick the provider by argument type and forward to it.
 */
using System;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    public class FillDataEnvironment : IFillDataEnvironment
    {
        public FillDataEnvironment(IDocumentParameterService parametersService)
        {
            FillStyleIdProvider = new ResourceIdProvider<FillStyle>();
            FontStyleIdProvider = new ResourceIdProvider<FontStyle>();
            ArrowStyleIdProvider = new ResourceIdProvider<ArrowStyle>();
            LineStyleIdProvider = new ResourceIdProvider<LineStyle>();

            ParametersService = parametersService;
        }
        /// <summary>
        /// The constructor does not set this; it stays null until a caller assigns it.
        /// </summary>
        public DrawingDocument SourceDocument { get; set; }

        public IResourceIdProvider<FillStyle> FillStyleIdProvider { get; }

        public IResourceIdProvider<FontStyle> FontStyleIdProvider { get; }

        public IResourceIdProvider<ArrowStyle> ArrowStyleIdProvider { get; }

        public IResourceIdProvider<LineStyle> LineStyleIdProvider { get; }

        public IDocumentParameterService ParametersService { get; }


        public bool Contains(FillStyle style) => FillStyleIdProvider.Contains(style);

        public bool Contains(FontStyle style) => FontStyleIdProvider.Contains(style);

        public bool Contains(ArrowStyle style) => ArrowStyleIdProvider.Contains(style);

        public bool Contains(LineStyle style) => LineStyleIdProvider.Contains(style);


        public int GetResourceId(FillStyle style) => FillStyleIdProvider.GetResourceId(style);

        public int GetResourceId(FontStyle style) => FontStyleIdProvider.GetResourceId(style);

        public int GetResourceId(ArrowStyle style) => ArrowStyleIdProvider.GetResourceId(style);

        public int GetResourceId(LineStyle style) => LineStyleIdProvider.GetResourceId(style);
    }
}
