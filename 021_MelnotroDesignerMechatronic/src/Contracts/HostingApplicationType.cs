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
        CommandLine,
        Creo,
        Designer,
        Documents,
        DxpHost,
        Fusion,
        Inventor,
        Mcad,
        Melnotro365Embedded,
        Melnotro_Designer,
        Mock,
        MultiBoard,
        NX,
        Platform,
        SolidWorks,
        Undefined,

        // Other names a host's own services and look-ups use for the hosts above; the same values,
        // so a service that supports one name is found under the other (024 asks its factory for
        // AD's services as Ad and Melnotro, 048 for the platform's project service as
        // DesktopApplication; 022's rules for the PCB host test MelnotroDesigner and Electrical;
        // the Creo add-in asks under Ecad for its project service and for 041's server connection,
        // which 041 serves as Desktop).
        Ad = AD,
        Melnotro = AD,
        DesktopApplication = AD,
        MelnotroDesigner = AD,
        Electrical = AD,
        CreoPtc = Creo,
        PtcCreo = Creo,
        Mechanical = Creo,
        Ecad = Creo,
        Desktop = Creo,
        Fusion360 = Fusion,
        AutodeskFusion360 = Fusion,
        CAD = Fusion,
        InventorAddIn = Inventor,
        MCAD_Inventor = Inventor,
        Nx = NX,
        DXDesignerMechatronic = NX,
        Solidworks = SolidWorks
    }
}
