/*
 * Converts between typed .NET values and the integer- and object-typed members of SDK interfaces,
 * and wraps plain record values so they can be passed where those interfaces are expected. The
 * static helper classes add extension methods of two kinds. Setters cast an enum to int, or an
 * interface to object, and forward to the interface's own member of the same name. Getters cast
 * the value the interface returns back to the typed form. Each record class holds one data value,
 * exposes its fields as both properties and Get methods, and can be built from a raw value or by
 * reading every getter of another implementation of its interface. GeneratePageSetDotNet passes
 * three of these wrappers through their interfaces.
 */
using System;

namespace EDP
{

    /// <summary>
    /// Gives board detail views a rotation typed as TOrthogonalRotation while the view's own
    /// members exchange it as a number; both methods only cast across that boundary and add no
    /// other logic.
    /// </summary>
    public static class IDraftsman_BoardDetailViewHelper
    {
        /// <summary>
        /// Casts whatever Internal_GetState_Rotation reports to the enum. The cast does not check
        /// that the number names a defined member, so a reported 7 comes back as
        /// (TOrthogonalRotation)7 even if no member has that value.
        /// </summary>
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_BoardDetailView draftsman_boarddetailviewIntf)
        {
            return (TOrthogonalRotation) draftsman_boarddetailviewIntf.Internal_GetState_Rotation();
        }

        /// <summary>
        /// Converts the enum to its underlying number before forwarding. Because i is an int, which
        /// does not convert implicitly to the enum, this extension is not applicable to the call.
        /// The call therefore binds to the interface's own SetState_Rotation and does not re-enter
        /// this method.
        /// </summary>
        public static void SetState_Rotation(this IDraftsman_BoardDetailView draftsman_boarddetailviewIntf, TOrthogonalRotation argValue)
        {
            int i = (int) argValue;
            draftsman_boarddetailviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Same cast-and-forward pattern as the board detail helper, with a second pair of methods for
    /// the side of the board the drill view shows.
    /// </summary>
    public static class IDraftsman_DrillViewHelper
    {
        /// <summary>
        /// Any number the view reports is cast to TBoardViewSide without a range check, as with
        /// rotation.
        /// </summary>
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_DrillView draftsman_drillviewIntf)
        {
            return (TBoardViewSide) draftsman_drillviewIntf.Internal_GetState_ViewSide();
        }

        /// <summary>
        /// Sends the side as its underlying int, which binds the call to the interface's own
        /// int-taking member rather than to this extension.
        /// </summary>
        public static void SetState_ViewSide(this IDraftsman_DrillView draftsman_drillviewIntf, TBoardViewSide argSide)
        {
            int i = (int) argSide;
            draftsman_drillviewIntf.SetState_ViewSide(i);
        }

        /// <summary>
        /// Same unchecked number-to-enum cast as GetState_ViewSide above.
        /// </summary>
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_DrillView draftsman_drillviewIntf)
        {
            return (TOrthogonalRotation) draftsman_drillviewIntf.Internal_GetState_Rotation();
        }

        /// <summary>
        /// The int argument selects the interface member, so rotation and side are set through two
        /// independent calls, in whatever order the caller uses.
        /// </summary>
        public static void SetState_Rotation(this IDraftsman_DrillView draftsman_drillviewIntf, TOrthogonalRotation argValue)
        {
            int i = (int) argValue;
            draftsman_drillviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Fabrication views get the same typed side and rotation accessors as drill views; each method
    /// is a single cast around one interface call.
    /// </summary>
    public static class IDraftsman_FabricationViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_FabricationView draftsman_fabricationviewIntf)
        {
            // An out-of-range number from the view is returned as an undefined TBoardViewSide
            // value, not rejected.
            return (TBoardViewSide) draftsman_fabricationviewIntf.Internal_GetState_ViewSide();
        }

        public static void SetState_ViewSide(this IDraftsman_FabricationView draftsman_fabricationviewIntf, TBoardViewSide argSide)
        {
            // Only the enum-to-int cast happens here; the view receives the plain number.
            int i = (int) argSide;
            draftsman_fabricationviewIntf.SetState_ViewSide(i);
        }

        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_FabricationView draftsman_fabricationviewIntf)
        {
            // Unchecked cast of the reported rotation number to TOrthogonalRotation.
            return (TOrthogonalRotation) draftsman_fabricationviewIntf.Internal_GetState_Rotation();
        }

        public static void SetState_Rotation(this IDraftsman_FabricationView draftsman_fabricationviewIntf, TOrthogonalRotation argValue)
        {
            // Forwards the numeric form of the rotation to the view's int-taking setter.
            int i = (int) argValue;
            draftsman_fabricationviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Realistic views get the typed side and rotation accessors through the same casts as
    /// fabrication and drill views.
    /// </summary>
    public static class IDraftsman_RealisticViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_RealisticView draftsman_realisticviewIntf)
        {
            // The returned side is whatever number the view reports, cast without checking.
            return (TBoardViewSide) draftsman_realisticviewIntf.Internal_GetState_ViewSide();
        }

        public static void SetState_ViewSide(this IDraftsman_RealisticView draftsman_realisticviewIntf, TBoardViewSide argSide)
        {
            // Casting to int is what lets the call reach the interface member instead of this
            // extension.
            int i = (int) argSide;
            draftsman_realisticviewIntf.SetState_ViewSide(i);
        }

        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_RealisticView draftsman_realisticviewIntf)
        {
            // Reported rotation numbers are cast to the enum as they are.
            return (TOrthogonalRotation) draftsman_realisticviewIntf.Internal_GetState_Rotation();
        }

        public static void SetState_Rotation(this IDraftsman_RealisticView draftsman_realisticviewIntf, TOrthogonalRotation argValue)
        {
            // The view receives the rotation's underlying number.
            int i = (int) argValue;
            draftsman_realisticviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Region views expose only rotation here, handled by the same two casts.
    /// </summary>
    public static class IDraftsman_RegionViewHelper
    {
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_RegionView draftsman_regionviewIntf)
        {
            // No validation: any number from the view becomes a TOrthogonalRotation value.
            return (TOrthogonalRotation) draftsman_regionviewIntf.Internal_GetState_Rotation();
        }

        public static void SetState_Rotation(this IDraftsman_RegionView draftsman_regionviewIntf, TOrthogonalRotation argValue)
        {
            // The int form binds the call to the view's own setter.
            int i = (int) argValue;
            draftsman_regionviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Section views likewise expose only rotation through these casts.
    /// </summary>
    public static class IDraftsman_SectionViewHelper
    {
        public static TOrthogonalRotation GetState_Rotation(this IDraftsman_SectionView draftsman_sectionviewIntf)
        {
            // Unchecked cast of the reported number to TOrthogonalRotation.
            return (TOrthogonalRotation) draftsman_sectionviewIntf.Internal_GetState_Rotation();
        }

        public static void SetState_Rotation(this IDraftsman_SectionView draftsman_sectionviewIntf, TOrthogonalRotation argValue)
        {
            // Forwards the rotation as an int to the section view's own member.
            int i = (int) argValue;
            draftsman_sectionviewIntf.SetState_Rotation(i);
        }
    }

    /// <summary>
    /// Isometric views expose only the board side through these helpers, not rotation.
    /// </summary>
    public static class IDraftsman_IsometricViewHelper
    {
        public static TBoardViewSide GetState_ViewSide(this IDraftsman_IsometricView draftsman_isometricviewIntf)
        {
            // The side number is cast to TBoardViewSide without a range check.
            return (TBoardViewSide) draftsman_isometricviewIntf.Internal_GetState_ViewSide();
        }

        public static void SetState_ViewSide(this IDraftsman_IsometricView draftsman_isometricviewIntf, TBoardViewSide argSide)
        {
            // Sends the side as an int so the interface's own member is called.
            int i = (int) argSide;
            draftsman_isometricviewIntf.SetState_ViewSide(i);
        }
    }

    /// <summary>
    /// Feature control frame items exchange their symbol as a number; these two methods present it
    /// as TControlFrameSymbol.
    /// </summary>
    public static class IDraftsman_FeatureControlFrameItemHelper
    {
        public static TControlFrameSymbol GetState_Symbol(this IDraftsman_FeatureControlFrameItem draftsman_featurecontrolframeitemIntf)
        {
            // A symbol number with no matching enum member is still returned, as an undefined
            // TControlFrameSymbol value.
            return (TControlFrameSymbol) draftsman_featurecontrolframeitemIntf.Internal_GetState_Symbol();
        }

        public static void SetState_Symbol(this IDraftsman_FeatureControlFrameItem draftsman_featurecontrolframeitemIntf, TControlFrameSymbol argValue)
        {
            // The symbol's underlying number is what the item stores through its own setter.
            int i = (int) argValue;
            draftsman_featurecontrolframeitemIntf.SetState_Symbol(i);
        }
    }

    /// <summary>
    /// Lets profile lists be filled and read with the IUserProfile type, while the list's own Add
    /// takes an untyped object.
    /// </summary>
    public static class IUserProfileListHelper
    {
        public static void Add(this IUserProfileList userprofilelistIntf, IUserProfile argItem)
        {
            // A null profile stays null after the cast and is passed on as null.
            object i = (object) argItem;
            userprofilelistIntf.Add(i);
        }

        public static IUserProfile GetItem(this IUserProfileList userprofilelistIntf, int argIndex)
        {
            // The as operator yields null instead of throwing when the item returned for argIndex
            // is null or does not implement IUserProfile, so callers must check the result.
            return userprofilelistIntf.Internal_GetItem(argIndex) as IUserProfile;
        }
    }

    /// <summary>
    /// Presents the notification kind as TOutputNotificationKind, while the callback's own Notify
    /// takes it as an int.
    /// </summary>
    public static class INotificationCallBackDotNetHelper
    {
        public static void Notify(this INotificationCallBackDotNet notificationcallbackdotnetIntf, TOutputNotificationKind argNotificationKind, string argData)
        {
            int i = (int) argNotificationKind;
            // The data string is forwarded unchanged; only the kind is converted.
            notificationcallbackdotnetIntf.Notify(i, argData);
        }
    }

    /// <summary>
    /// Reads and writes per-document output values through the DocumentOutputValues wrapper, while
    /// the interface exchanges them through IDocumentOutputValues.
    /// </summary>
    public static class IOutputValuesHelper
    {
        public static DocumentOutputValues GetDocumentData(this IOutputValues outputvaluesIntf, int argIndex)
        {
            // The cast binds tighter than as, so the result is first widened to object and then
            // becomes null if it does not implement IDocumentOutputValues. A null goes to the
            // interface constructor, which returns early. The caller therefore gets a new wrapper
            // with its data at the default value rather than null.
            return new DocumentOutputValues((System.Object) outputvaluesIntf.Internal_GetDocumentData(argIndex) as IDocumentOutputValues);
        }

        public static void SetDocumentData(this IOutputValues outputvaluesIntf, int argIndex, DocumentOutputValues argValue)
        {
            // This is an implicit reference conversion, so the interface receives this same
            // wrapper object, not a separate one, and a null argValue stays null.
            IDocumentOutputValues i = (IDocumentOutputValues) argValue;
            outputvaluesIntf.SetDocumentData(argIndex, i);
        }
    }

    /// <summary>
    /// Accepts typed arguments for output generation and widens or narrows them to the parameter
    /// types the generator's own members declare.
    /// </summary>
    public static class IOutputGenerator2Helper
    {
        /// <summary>
        /// The callback and project are widened to object to match the interface's
        /// InitializeDotNet. The two strings pass through unchanged, and a null argument stays
        /// null.
        /// </summary>
        public static void InitializeDotNet(this IOutputGenerator2 outputgenerator2Intf, INotificationCallBackDotNet argddress, IProject argProject, string argPredefinedOutput, string argDocumentPath)
        {
            object i = (object) argddress;
            object j = (object) argProject;
            outputgenerator2Intf.InitializeDotNet(i, j, argPredefinedOutput, argDocumentPath);
        }

        /// <summary>
        /// The input, page and printer wrappers are passed as the interfaces they implement, so the
        /// generator sees their Get methods. The output values and publisher go as object. The
        /// generator's int result is returned unchanged.
        /// </summary>
        public static int GeneratePageSetDotNet(this IOutputGenerator2 outputgenerator2Intf, InputValues argInputValues, PageOptionsRecord argPageOptions, PrinterOptionsRecord argPrinterOptions, IOutputValues argOutputValues, IPublisher argPublisher)
        {
            IInputValues i = (IInputValues) argInputValues;
            IPageOptionsRecord j = (IPageOptionsRecord) argPageOptions;
            IPrinterOptionsRecord q = (IPrinterOptionsRecord) argPrinterOptions;
            object r = (object) argOutputValues;
            object s = (object) argPublisher;
            return outputgenerator2Intf.GeneratePageSetDotNet(i, j, q, r, s);
        }
    }



    /// <summary>
    /// ClassInterfaceType.None stops COM interop from generating a class interface. COM clients
    /// therefore reach this type only through IDocumentOutputValues.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class DocumentOutputValues : IDocumentOutputValues
    {
        /// <summary>
        /// The one record behind every property and Get method. Setters write into it and getters
        /// read from it, so both views of a field always show the same value.
        /// </summary>
        private SDocumentOutputValues data;

        /// <summary>
        /// Leaves data at its default value until properties or Data are assigned.
        /// </summary>
        public DocumentOutputValues()
        {
        }

        /// <summary>
        /// Adopts argVal as the held record in one assignment, without reading any getters.
        /// </summary>
        public DocumentOutputValues(SDocumentOutputValues argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Builds a wrapper from any implementation of the interface by calling each of its nine
        /// getters once, in the order below. A null argVal returns before any getter runs and
        /// leaves data at its default, which lets GetDocumentData return a wrapper even when no
        /// values were available.
        /// </summary>
        public DocumentOutputValues(IDocumentOutputValues argVal)
        {
            if (argVal == null)
            {
                return;
            }

            data.OverallScaleX = argVal.GetOverallScaleX();
            data.OverallScaleY = argVal.GetOverallScaleY();
            data.PrintScale = argVal.GetPrintScale();
            data.TileX = argVal.GetTileX();
            data.TileY = argVal.GetTileY();
            data.MinX = argVal.GetMinX();
            data.MinY = argVal.GetMinY();
            data.MaxX = argVal.GetMaxX();
            data.MaxY = argVal.GetMaxY();
        }

        /// <summary>
        /// Exposes the whole record, so a caller can read or replace every field in one assignment
        /// instead of nine property sets.
        /// </summary>
        public SDocumentOutputValues Data { get => data; set => data = value; }
        /// <summary>
        /// Each of these properties reads or writes exactly one field of data; the Get method of
        /// the same name below returns the same field.
        /// </summary>
        public double OverallScaleX { get => data.OverallScaleX; set => data.OverallScaleX = value; }
        public double OverallScaleY { get => data.OverallScaleY; set => data.OverallScaleY = value; }
        public double PrintScale { get => data.PrintScale; set => data.PrintScale = value; }
        public int TileX { get => data.TileX; set => data.TileX = value; }
        public int TileY { get => data.TileY; set => data.TileY = value; }
        public int MinX { get => data.MinX; set => data.MinX = value; }
        public int MinY { get => data.MinY; set => data.MinY = value; }
        public int MaxX { get => data.MaxX; set => data.MaxX = value; }
        public int MaxY { get => data.MaxY; set => data.MaxY = value; }

        /// <summary>
        /// The Get methods implement IDocumentOutputValues, and the copy constructor reads other
        /// instances through them. Each returns the current field, so a value set through a
        /// property or through Data is visible here at once.
        /// </summary>
        public double GetOverallScaleX()
        {
            return data.OverallScaleX;
        }

        public double GetOverallScaleY()
        {
            return data.OverallScaleY;
        }

        public double GetPrintScale()
        {
            return data.PrintScale;
        }

        public int GetTileX()
        {
            return data.TileX;
        }

        public int GetTileY()
        {
            return data.TileY;
        }

        public int GetMinX()
        {
            return data.MinX;
        }

        public int GetMinY()
        {
            return data.MinY;
        }

        public int GetMaxX()
        {
            return data.MaxX;
        }

        public int GetMaxY()
        {
            return data.MaxY;
        }
    }

    /// <summary>
    /// Same wrapper shape for input values, with COM clients reaching it only through IInputValues.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class InputValues : IInputValues
    {
        /// <summary>
        /// Holds all twenty input fields; every property, Get method and the copy constructor go
        /// through this one value.
        /// </summary>
        private SInputValues data;

        public InputValues()
        {
        }

        /// <summary>
        /// Adopts a ready record whole; no individual field is read or checked.
        /// </summary>
        public InputValues(SInputValues argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Copies every one of the twenty fields from another IInputValues by calling its getters
        /// once each. A null argVal leaves data at its default instead of throwing.
        /// </summary>
        public InputValues(IInputValues argVal)
        {
            if (argVal == null)
            {
                return;
            }

            data.MilsPrintingWidth =  argVal.GetMilsPrintingWidth();
            data.MilsPrintingHeight =  argVal.GetMilsPrintingHeight();
            data.PixelPrintingWidth =  argVal.GetPixelPrintingWidth();
            data.PixelPrintingHeight =  argVal.GetPixelPrintingHeight();
            data.OverlapHorizontal =  argVal.GetOverlapHorizontal();
            data.OverlapVertical =  argVal.GetOverlapVertical();
            data.VectorDevice =  argVal.GetVectorDevice();
            data.MilsMarginLeft =  argVal.GetMilsMarginLeft();
            data.MilsMarginBottom =  argVal.GetMilsMarginBottom();
            data.ReferenceDC =  argVal.GetReferenceDC();
            data.PixelPageWidth =  argVal.GetPixelPageWidth();
            data.PixelPageHeight =  argVal.GetPixelPageHeight();
            data.PixelMarginLeft =  argVal.GetPixelMarginLeft();
            data.PixelMarginBottom =  argVal.GetPixelMarginBottom();
            data.FitPrintSizeToDoc =  argVal.GetFitPrintSizeToDoc();
            data.MilsPageWidth =  argVal.GetMilsPageWidth();
            data.MilsPageHeight =  argVal.GetMilsPageHeight();
            data.PixelsPerInchX =  argVal.GetPixelsPerInchX();
            data.PixelsPerInchY =  argVal.GetPixelsPerInchY();
            data.FramesPerSecond =  argVal.GetFramesPerSecond();
        }

        /// <summary>
        /// Replaces or returns the whole input record in one step.
        /// </summary>
        public SInputValues Data { get => data; set => data = value; }
        public int MilsPrintingWidth { get => data.MilsPrintingWidth; set => data.MilsPrintingWidth = value; }
        public int MilsPrintingHeight { get => data.MilsPrintingHeight; set => data.MilsPrintingHeight = value; }
        public int PixelPrintingWidth { get => data.PixelPrintingWidth; set => data.PixelPrintingWidth = value; }
        public int PixelPrintingHeight { get => data.PixelPrintingHeight; set => data.PixelPrintingHeight = value; }
        public int OverlapHorizontal { get => data.OverlapHorizontal; set => data.OverlapHorizontal = value; }
        public int OverlapVertical { get => data.OverlapVertical; set => data.OverlapVertical = value; }
        /// <summary>
        /// VectorDevice and FitPrintSizeToDoc are the only bool fields, and ReferenceDC below is
        /// the only unsigned one. Each property still maps one-to-one to a field of data.
        /// </summary>
        public bool VectorDevice { get => data.VectorDevice; set => data.VectorDevice = value; }
        public int MilsMarginLeft { get => data.MilsMarginLeft; set => data.MilsMarginLeft = value; }
        public int MilsMarginBottom { get => data.MilsMarginBottom; set => data.MilsMarginBottom = value; }
        public uint ReferenceDC { get => data.ReferenceDC; set => data.ReferenceDC = value; }
        public int PixelPageWidth { get => data.PixelPageWidth; set => data.PixelPageWidth = value; }
        public int PixelPageHeight { get => data.PixelPageHeight; set => data.PixelPageHeight = value; }
        public int PixelMarginLeft { get => data.PixelMarginLeft; set => data.PixelMarginLeft = value; }
        public int PixelMarginBottom { get => data.PixelMarginBottom; set => data.PixelMarginBottom = value; }
        public bool FitPrintSizeToDoc { get => data.FitPrintSizeToDoc; set => data.FitPrintSizeToDoc = value; }
        public int MilsPageWidth { get => data.MilsPageWidth; set => data.MilsPageWidth = value; }
        public int MilsPageHeight { get => data.MilsPageHeight; set => data.MilsPageHeight = value; }
        public int PixelsPerInchX { get => data.PixelsPerInchX; set => data.PixelsPerInchX = value; }
        public int PixelsPerInchY { get => data.PixelsPerInchY; set => data.PixelsPerInchY = value; }
        public double FramesPerSecond { get => data.FramesPerSecond; set => data.FramesPerSecond = value; }

        /// <summary>
        /// These Get methods satisfy IInputValues and return the same fields as the properties, so
        /// the copy constructor of another instance sees any change made here.
        /// </summary>
        public int GetMilsPrintingWidth()
        {
            return data.MilsPrintingWidth;
        }

        public int GetMilsPrintingHeight()
        {
            return data.MilsPrintingHeight;
        }

        public int GetPixelPrintingWidth()
        {
            return data.PixelPrintingWidth;
        }

        public int GetPixelPrintingHeight()
        {
            return data.PixelPrintingHeight;
        }

        public int GetOverlapHorizontal()
        {
            return data.OverlapHorizontal;
        }

        public int GetOverlapVertical()
        {
            return data.OverlapVertical;
        }

        public bool GetVectorDevice()
        {
            return data.VectorDevice;
        }

        public int GetMilsMarginLeft()
        {
            return data.MilsMarginLeft;
        }

        public int GetMilsMarginBottom()
        {
            return data.MilsMarginBottom;
        }

        public uint GetReferenceDC()
        {
            return data.ReferenceDC;
        }

        public int GetPixelPageWidth()
        {
            return data.PixelPageWidth;
        }

        public int GetPixelPageHeight()
        {
            return data.PixelPageHeight;
        }

        public int GetPixelMarginLeft()
        {
            return data.PixelMarginLeft;
        }

        public int GetPixelMarginBottom()
        {
            return data.PixelMarginBottom;
        }

        public bool GetFitPrintSizeToDoc()
        {
            return data.FitPrintSizeToDoc;
        }

        public int GetMilsPageWidth()
        {
            return data.MilsPageWidth;
        }

        public int GetMilsPageHeight()
        {
            return data.MilsPageHeight;
        }

        public int GetPixelsPerInchX()
        {
            return data.PixelsPerInchX;
        }

        public int GetPixelsPerInchY()
        {
            return data.PixelsPerInchY;
        }

        /// <summary>
        /// FramesPerSecond is the only double in the input record; it is returned as stored.
        /// </summary>
        public double GetFramesPerSecond()
        {
            return data.FramesPerSecond;
        }
    }

    /// <summary>
    /// Wrapper for page options, visible to COM clients only through IPageOptionsRecord.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PageOptionsRecord : IPageOptionsRecord
    {
        /// <summary>
        /// Holds all twenty-one page option fields read and written by this class.
        /// </summary>
        private SPageOptionsRecord data;

        public PageOptionsRecord()
        {
        }

        public PageOptionsRecord(SPageOptionsRecord argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Copies every one of the twenty-one fields from another IPageOptionsRecord through its
        /// getters, one call each. A null argVal returns early with data at its default.
        /// </summary>
        public PageOptionsRecord(IPageOptionsRecord argVal)
        {
            if (argVal == null)
            {
                return;
            }

            data.CenterHorizontal =  argVal.GetCenterHorizontal();
            data.CenterVertical =  argVal.GetCenterVertical();
            data.PrintScale =  argVal.GetPrintScale();
            data.XCorrection =  argVal.GetXCorrection();
            data.YCorrection =  argVal.GetYCorrection();
            data.PrintScaleMode =  argVal.GetPrintScaleMode();
            data.PrintKind =  argVal.GetPrintKind();
            data.LeftOffset =  argVal.GetLeftOffset();
            data.BottomOffset =  argVal.GetBottomOffset();
            data.BorderSize =  argVal.GetBorderSize();
            data.Orientation =  argVal.GetOrientation();
            data.PaperLength =  argVal.GetPaperLength();
            data.PaperWidth =  argVal.GetPaperWidth();
            data.PaperSource =  argVal.GetPaperSource();
            data.Scale =  argVal.GetScale();
            data.PrintQuality =  argVal.GetPrintQuality();
            data.MediaType =  argVal.GetMediaType();
            data.DitherType =  argVal.GetDitherType();
            data.SkipColorCheck =  argVal.GetSkipColorCheck();
            data.PaperIndex =  argVal.GetPaperIndex();
            data.PaperIndexUnknown =  argVal.GetPaperIndexUnknown();
        }

        /// <summary>
        /// Gives whole-record access, so a full set of page options can be taken or replaced at
        /// once.
        /// </summary>
        public SPageOptionsRecord Data { get => data; set => data = value; }
        public bool CenterHorizontal { get => data.CenterHorizontal; set => data.CenterHorizontal = value; }
        public bool CenterVertical { get => data.CenterVertical; set => data.CenterVertical = value; }
        public double PrintScale { get => data.PrintScale; set => data.PrintScale = value; }
        public double XCorrection { get => data.XCorrection; set => data.XCorrection = value; }
        public double YCorrection { get => data.YCorrection; set => data.YCorrection = value; }
        /// <summary>
        /// PrintScaleMode and PrintKind are stored with their enum types, so unlike the helpers
        /// above, no int conversion takes place here.
        /// </summary>
        public TPrintScaleMode PrintScaleMode { get => data.PrintScaleMode; set => data.PrintScaleMode = value; }
        public TPrintKind PrintKind { get => data.PrintKind; set => data.PrintKind = value; }
        public int LeftOffset { get => data.LeftOffset; set => data.LeftOffset = value; }
        public int BottomOffset { get => data.BottomOffset; set => data.BottomOffset = value; }
        public int BorderSize { get => data.BorderSize; set => data.BorderSize = value; }
        public int Orientation { get => data.Orientation; set => data.Orientation = value; }
        public int PaperLength { get => data.PaperLength; set => data.PaperLength = value; }
        public int PaperWidth { get => data.PaperWidth; set => data.PaperWidth = value; }
        public int PaperSource { get => data.PaperSource; set => data.PaperSource = value; }
        public int Scale { get => data.Scale; set => data.Scale = value; }
        public int PrintQuality { get => data.PrintQuality; set => data.PrintQuality = value; }
        public int MediaType { get => data.MediaType; set => data.MediaType = value; }
        public int DitherType { get => data.DitherType; set => data.DitherType = value; }
        public bool SkipColorCheck { get => data.SkipColorCheck; set => data.SkipColorCheck = value; }
        public int PaperIndex { get => data.PaperIndex; set => data.PaperIndex = value; }
        public bool PaperIndexUnknown { get => data.PaperIndexUnknown; set => data.PaperIndexUnknown = value; }

        /// <summary>
        /// Each Get method implements IPageOptionsRecord by returning the current field, matching
        /// its property.
        /// </summary>
        public bool GetCenterHorizontal()
        {
            return data.CenterHorizontal;
        }

        public bool GetCenterVertical()
        {
            return data.CenterVertical;
        }

        public double GetPrintScale()
        {
            return data.PrintScale;
        }

        public double GetXCorrection()
        {
            return data.XCorrection;
        }

        public double GetYCorrection()
        {
            return data.YCorrection;
        }

        public TPrintScaleMode GetPrintScaleMode()
        {
            return data.PrintScaleMode;
        }

        public TPrintKind GetPrintKind()
        {
            return data.PrintKind;
        }

        public int GetLeftOffset()
        {
            return data.LeftOffset;
        }

        public int GetBottomOffset()
        {
            return data.BottomOffset;
        }

        public int GetBorderSize()
        {
            return data.BorderSize;
        }

        public int GetOrientation()
        {
            return data.Orientation;
        }

        public int GetPaperLength()
        {
            return data.PaperLength;
        }

        public int GetPaperWidth()
        {
            return data.PaperWidth;
        }

        public int GetPaperSource()
        {
            return data.PaperSource;
        }

        public int GetScale()
        {
            return data.Scale;
        }

        public int GetPrintQuality()
        {
            return data.PrintQuality;
        }

        public int GetMediaType()
        {
            return data.MediaType;
        }

        public int GetDitherType()
        {
            return data.DitherType;
        }

        public bool GetSkipColorCheck()
        {
            return data.SkipColorCheck;
        }

        public int GetPaperIndex()
        {
            return data.PaperIndex;
        }

        public bool GetPaperIndexUnknown()
        {
            return data.PaperIndexUnknown;
        }
    }

    /// <summary>
    /// Wrapper for printer options, reached by COM clients only through IPrinterOptionsRecord.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class PrinterOptionsRecord : IPrinterOptionsRecord
    {
        /// <summary>
        /// Holds the twelve printer option fields behind the properties and Get methods.
        /// </summary>
        private SPrinterOptionsRecord data;

        public PrinterOptionsRecord()
        {
        }

        public PrinterOptionsRecord(SPrinterOptionsRecord argVal)
        {
            data = argVal;
        }

        /// <summary>
        /// Copies all twelve fields from another IPrinterOptionsRecord, calling each getter once. A
        /// null argVal leaves data at its default.
        /// </summary>
        public PrinterOptionsRecord(IPrinterOptionsRecord argVal)
        {
            if (argVal == null)
            {
                return;
            }

            data.Copies =  argVal.GetCopies();
            data.Duplex =  argVal.GetDuplex();
            data.TrueTypeOptions =  argVal.GetTrueTypeOptions();
            data.Collate =  argVal.GetCollate();
            data.PrintRange =  argVal.GetPrintRange();
            data.PrintRangeFirst =  argVal.GetPrintRangeFirst();
            data.PrintRangeLast =  argVal.GetPrintRangeLast();
            data.PrintJobKind =  argVal.GetPrintJobKind();
            data.PrintWhat =  argVal.GetPrintWhat();
            data.MaxPage =  argVal.GetMaxPage();
            data.AllowPrintRange =  argVal.GetAllowPrintRange();
            data.AllowPrintCurrent =  argVal.GetAllowPrintCurrent();
        }

        /// <summary>
        /// Exposes the complete printer record for reading or replacing in one assignment.
        /// </summary>
        public SPrinterOptionsRecord Data { get => data; set => data = value; }
        public int Copies { get => data.Copies; set => data.Copies = value; }
        public int Duplex { get => data.Duplex; set => data.Duplex = value; }
        public int TrueTypeOptions { get => data.TrueTypeOptions; set => data.TrueTypeOptions = value; }
        public int Collate { get => data.Collate; set => data.Collate = value; }
        /// <summary>
        /// PrintRange, PrintJobKind and PrintWhat keep their enum types end to end. PrintRangeFirst
        /// and PrintRangeLast are plain ints that this class neither orders nor bounds against
        /// MaxPage.
        /// </summary>
        public TPrintRange PrintRange { get => data.PrintRange; set => data.PrintRange = value; }
        public int PrintRangeFirst { get => data.PrintRangeFirst; set => data.PrintRangeFirst = value; }
        public int PrintRangeLast { get => data.PrintRangeLast; set => data.PrintRangeLast = value; }
        public TPrintJobKind PrintJobKind { get => data.PrintJobKind; set => data.PrintJobKind = value; }
        public TPrintWhat PrintWhat { get => data.PrintWhat; set => data.PrintWhat = value; }
        public int MaxPage { get => data.MaxPage; set => data.MaxPage = value; }
        public bool AllowPrintRange { get => data.AllowPrintRange; set => data.AllowPrintRange = value; }
        public bool AllowPrintCurrent { get => data.AllowPrintCurrent; set => data.AllowPrintCurrent = value; }

        /// <summary>
        /// The Get methods implement IPrinterOptionsRecord and return the same fields as the
        /// properties, so either path reads identical values.
        /// </summary>
        public int GetCopies()
        {
            return data.Copies;
        }

        public int GetDuplex()
        {
            return data.Duplex;
        }

        public int GetTrueTypeOptions()
        {
            return data.TrueTypeOptions;
        }

        public int GetCollate()
        {
            return data.Collate;
        }

        public TPrintRange GetPrintRange()
        {
            return data.PrintRange;
        }

        public int GetPrintRangeFirst()
        {
            return data.PrintRangeFirst;
        }

        public int GetPrintRangeLast()
        {
            return data.PrintRangeLast;
        }

        public TPrintJobKind GetPrintJobKind()
        {
            return data.PrintJobKind;
        }

        public TPrintWhat GetPrintWhat()
        {
            return data.PrintWhat;
        }

        public int GetMaxPage()
        {
            return data.MaxPage;
        }

        public bool GetAllowPrintRange()
        {
            return data.AllowPrintRange;
        }

        public bool GetAllowPrintCurrent()
        {
            return data.AllowPrintCurrent;
        }
    }
}
