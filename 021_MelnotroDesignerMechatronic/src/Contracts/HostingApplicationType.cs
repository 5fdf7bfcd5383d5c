namespace Melnotro.Designer.Mechatronic.Contracts
{
    // HostingApplicationType
    public enum HostingApplicationType
    {
        /// <summary>
        /// HostPlatform is the zero value, so an unset field reads as the platform.
        /// </summary>
        HostPlatform,
        HostPlugin,
        ACD_32Bit,
        AD,
        Ad,
        AutodeskFusion360,
        CAD,
        CommandLine,
        Creo,
        CreoPtc,
        DXDesignerMechatronic,
        Designer,
        Desktop,
        DesktopApplication,
        Documents,
        DxpHost,
        Ecad,
        Electrical,
        Fusion,
        Fusion360,
        Inventor,
        InventorAddIn,
        MCAD_Inventor,
        Mcad,
        Mechanical,
        Melnotro,
        Melnotro365Embedded,
        MelnotroDesigner,
        Melnotro_Designer,
        Mock,
        MultiBoard,
        NX,
        Nx,
        Platform,
        PtcCreo,
        SolidWorks,
        Solidworks,
        Undefined
    }
}
