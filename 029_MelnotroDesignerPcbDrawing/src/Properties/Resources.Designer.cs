// Typed access to the part's resources (Properties/Resources.resx), written as the resource designer writes it.
// The part came without its resource file: the texts are written from their keys and uses; the icons, cursors
// and shader sources are not in the part, so those members read as absent (null).
namespace Melnotro.Designer.PcbDrawing.Properties
{
    public static class Resources
    {
        private static System.Resources.ResourceManager resourceManager;

        public static System.Globalization.CultureInfo Culture { get; set; }

        public static System.Resources.ResourceManager ResourceManager =>
            resourceManager ??= new System.Resources.ResourceManager("Melnotro.Designer.PcbDrawing.Properties.Resources", typeof(Resources).Assembly);

        private static object GetObject(string name) => ResourceManager.GetObject(name, Culture);

        public static string Label_Width => ResourceManager.GetString("Label_Width", Culture);
        public static string Label_Order => ResourceManager.GetString("Label_Order", Culture);
        public static string Label_Caption => ResourceManager.GetString("Label_Caption", Culture);
        public static string Label_Align => ResourceManager.GetString("Label_Align", Culture);
        public static string Label_Name => ResourceManager.GetString("Label_Name", Culture);
        public static string Label_Alias => ResourceManager.GetString("Label_Alias", Culture);
        public static string Label_Vertical => ResourceManager.GetString("Label_Vertical", Culture);
        public static string Label_Horizontal => ResourceManager.GetString("Label_Horizontal", Culture);
        public static string Label_Impedance_Id => ResourceManager.GetString("Label_Impedance_Id", Culture);
        public static string Label_Parts => ResourceManager.GetString("Label_Parts", Culture);
        public static string Label_All_Components => ResourceManager.GetString("Label_All_Components", Culture);
        public static string Label_Page_Number_From_Total => ResourceManager.GetString("Label_Page_Number_From_Total", Culture);
        public static string Label_Wiring_List => ResourceManager.GetString("Label_Wiring_List", Culture);
        public static string Label_Wiring_Diagram => ResourceManager.GetString("Label_Wiring_Diagram", Culture);
        public static string Label_Multiboard_View => ResourceManager.GetString("Label_Multiboard_View", Culture);
        public static string Label_Layout_Drawing => ResourceManager.GetString("Label_Layout_Drawing", Culture);
        public static string Label_Harness_Detail_View => ResourceManager.GetString("Label_Harness_Detail_View", Culture);
        public static string MessageBox_GeneratingTitle => ResourceManager.GetString("MessageBox_GeneratingTitle", Culture);
        public static string MessageBox_GeneratingDescription => ResourceManager.GetString("MessageBox_GeneratingDescription", Culture);
        public static string MessageBox_ErrorTitle => ResourceManager.GetString("MessageBox_ErrorTitle", Culture);
        public static string MessageBox_CanNotRunPrinterInstalation => ResourceManager.GetString("MessageBox_CanNotRunPrinterInstalation", Culture);
        public static string PrintPreviewDialog_Title => ResourceManager.GetString("PrintPreviewDialog_Title", Culture);
        public static string PlaceCommentWarningNotUnderVCS => ResourceManager.GetString("PlaceCommentWarningNotUnderVCS", Culture);
        public static string PlaceCommentWarningNotSavedDocument => ResourceManager.GetString("PlaceCommentWarningNotSavedDocument", Culture);
        public static string Message_Retrieving_components_data => ResourceManager.GetString("Message_Retrieving_components_data", Culture);
        public static string Message_Fixing_Component_Model => ResourceManager.GetString("Message_Fixing_Component_Model", Culture);
        public static string Message_BOMAliasReadOnly => ResourceManager.GetString("Message_BOMAliasReadOnly", Culture);
        public static string ErrorMsg_ColumnWidthOutOfRange => ResourceManager.GetString("ErrorMsg_ColumnWidthOutOfRange", Culture);
        public static string ErrorMsg_RowHeightOutOfRange => ResourceManager.GetString("ErrorMsg_RowHeightOutOfRange", Culture);
        public static string ErrorMsg_HorizontalCellPaddingOutOfRange => ResourceManager.GetString("ErrorMsg_HorizontalCellPaddingOutOfRange", Culture);
        public static string ErrorMsg_VerticalCellPaddingOutOfRange => ResourceManager.GetString("ErrorMsg_VerticalCellPaddingOutOfRange", Culture);

        public static System.Drawing.Bitmap Folder_open => (System.Drawing.Bitmap)GetObject("Folder_open");
        public static System.Drawing.Bitmap Add_Parameter => (System.Drawing.Bitmap)GetObject("Add_Parameter");
        public static System.Drawing.Bitmap Add_Parameter_x2 => (System.Drawing.Bitmap)GetObject("Add_Parameter_x2");
        public static System.Drawing.Bitmap Ellipsis_x2 => (System.Drawing.Bitmap)GetObject("Ellipsis_x2");
        public static System.Drawing.Bitmap MouseZoom_Solid => (System.Drawing.Bitmap)GetObject("MouseZoom_Solid");
        public static System.Drawing.Bitmap CreateNewDocument => (System.Drawing.Bitmap)GetObject("CreateNewDocument");
        public static System.Drawing.Bitmap Bom_Table => (System.Drawing.Bitmap)GetObject("Bom_Table");
        public static System.Drawing.Bitmap Assembly_View => (System.Drawing.Bitmap)GetObject("Assembly_View");
        public static System.Drawing.Bitmap Detailed_View => (System.Drawing.Bitmap)GetObject("Detailed_View");
        public static System.Drawing.Bitmap Drill_View => (System.Drawing.Bitmap)GetObject("Drill_View");
        public static System.Drawing.Bitmap Fabrication_View => (System.Drawing.Bitmap)GetObject("Fabrication_View");
        public static System.Drawing.Bitmap Realistic_View => (System.Drawing.Bitmap)GetObject("Realistic_View");
        public static System.Drawing.Bitmap Region_View => (System.Drawing.Bitmap)GetObject("Region_View");
        public static System.Drawing.Bitmap Sectional_View => (System.Drawing.Bitmap)GetObject("Sectional_View");
        public static System.Drawing.Bitmap Component_View => (System.Drawing.Bitmap)GetObject("Component_View");
        public static System.Drawing.Bitmap Drill_Table => (System.Drawing.Bitmap)GetObject("Drill_Table");
        public static System.Drawing.Bitmap Layer_Stack_Legend => (System.Drawing.Bitmap)GetObject("Layer_Stack_Legend");
        public static System.Drawing.Bitmap Note => (System.Drawing.Bitmap)GetObject("Note");
        public static System.Drawing.Bitmap Table => (System.Drawing.Bitmap)GetObject("Table");
        public static System.Drawing.Bitmap Transmission_Table => (System.Drawing.Bitmap)GetObject("Transmission_Table");

        public static byte[] RollBrush => (byte[])GetObject("RollBrush");
        public static byte[] RollBrushActive => (byte[])GetObject("RollBrushActive");
        public static byte[] LinesShader => (byte[])GetObject("LinesShader");
        public static byte[] SolidColorTrianglesShader => (byte[])GetObject("SolidColorTrianglesShader");
        public static byte[] DrawingBrushTrianglesShader => (byte[])GetObject("DrawingBrushTrianglesShader");
        public static byte[] TextShader => (byte[])GetObject("TextShader");
        public static byte[] ResultEffectShader => (byte[])GetObject("ResultEffectShader");
        public static byte[] ImageShader => (byte[])GetObject("ImageShader");
        public static byte[] RoundedRectShader => (byte[])GetObject("RoundedRectShader");
    }
}
