namespace SCH
{
    // Caption: IbisComponentEmi
    // UUID: 325be0c4-b82f-4376-be62-f21f1195d98c
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Defines Ibis Model EMI interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisComponentEmi : IIbisObject
    {
        //    Property: Internal_GetDomain
        //    dispID: 509561
        //    this is the name of the property as it will be in the DLL: Internal_GetDomain
        //    PropType: int
        //    GetMethod: int Internal_GetDomain();
        [System.Runtime.InteropServices.DispId(509561)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetDomain();
        
        //    Property: GetCpd
        //    dispID: 509562
        //    this is the name of the property as it will be in the DLL: GetCpd
        //    PropType: double
        //    GetMethod: double GetCpd();
        [System.Runtime.InteropServices.DispId(509562)]
        double GetCpd();
        
        //    Property: GetCHeatsinkGnd
        //    dispID: 509563
        //    this is the name of the property as it will be in the DLL: GetCHeatsinkGnd
        //    PropType: double
        //    GetMethod: double GetCHeatsinkGnd();
        [System.Runtime.InteropServices.DispId(509563)]
        double GetCHeatsinkGnd();
        
        //    Property: GetCHeatsinkFloat
        //    dispID: 509564
        //    this is the name of the property as it will be in the DLL: GetCHeatsinkFloat
        //    PropType: double
        //    GetMethod: double GetCHeatsinkFloat();
        [System.Runtime.InteropServices.DispId(509564)]
        double GetCHeatsinkFloat();
        
        //    Property: Internal_GetPinEmis
        //    dispID: 509565
        //    this is the name of the property as it will be in the DLL: Internal_GetPinEmis
        //    PropType: object
        //    GetMethod: _IbisPinEmiList Internal_GetPinEmis();
        [System.Runtime.InteropServices.DispId(509565)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPinEmis();
        
        //    Property: Internal_GetPinEmiDomains
        //    dispID: 509566
        //    this is the name of the property as it will be in the DLL: Internal_GetPinEmiDomains
        //    PropType: object
        //    GetMethod: _IbisPinEmiDomainList Internal_GetPinEmiDomains();
        [System.Runtime.InteropServices.DispId(509566)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPinEmiDomains();
        
        //    Property: Internal_GetCpdStatus
        //    dispID: 509567
        //    this is the name of the property as it will be in the DLL: Internal_GetCpdStatus
        //    PropType: int
        //    GetMethod: int Internal_GetCpdStatus();
        [System.Runtime.InteropServices.DispId(509567)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCpdStatus();
        
        //    Property: Internal_GetCHeatsinkGndStatus
        //    dispID: 509568
        //    this is the name of the property as it will be in the DLL: Internal_GetCHeatsinkGndStatus
        //    PropType: int
        //    GetMethod: int Internal_GetCHeatsinkGndStatus();
        [System.Runtime.InteropServices.DispId(509568)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCHeatsinkGndStatus();
        
        //    Property: Internal_GetCHeatsinkFloatStatus
        //    dispID: 509569
        //    this is the name of the property as it will be in the DLL: Internal_GetCHeatsinkFloatStatus
        //    PropType: int
        //    GetMethod: int Internal_GetCHeatsinkFloatStatus();
        [System.Runtime.InteropServices.DispId(509569)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCHeatsinkFloatStatus();
    };
    
    // Caption: IbisComponentList
    // UUID: 95875c57-db1b-4a71-b889-cb0cd73fb93f
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Defines interface for a list of Ibis Model Components
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisComponentList : IIbisObjectList
    {
        //    Method: Internal_GetComponent
        //    dispID: 509838
        //    this is the name of the method as it will be in the DLL: Internal_GetComponent
        //    Signature: object Internal_GetComponent(int argIndex);
        [System.Runtime.InteropServices.DispId(509838)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetComponent(int argIndex);
        
        //    Method: Internal_GetComponentByName
        //    dispID: 509839
        //    this is the name of the method as it will be in the DLL: Internal_GetComponentByName
        //    Signature: object Internal_GetComponentByName(string argName);
        [System.Runtime.InteropServices.DispId(509839)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetComponentByName(string argName);
    };
    
    // Caption: IbisCorner
    // UUID: ed052c75-f5d8-4fcd-9716-ee05f2670c3c
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Corner interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisCorner : IIbisObject
    {
        //    Method: GetFilename
        //    dispID: 509721
        //    this is the name of the method as it will be in the DLL: GetFilename
        //    Signature: string GetFilename();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509721)]
        string GetFilename();
        
        //    Method: GetCircuitName
        //    dispID: 509722
        //    this is the name of the method as it will be in the DLL: GetCircuitName
        //    Signature: string GetCircuitName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509722)]
        string GetCircuitName();
        
        //    Method: Internal_GetDtoAList
        //    dispID: 509723
        //    this is the name of the method as it will be in the DLL: Internal_GetDtoAList
        //    Signature: _IbisDtoAList Internal_GetDtoAList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509723)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDtoAList();
        
        //    Method: Internal_GetAtoDList
        //    dispID: 509724
        //    this is the name of the method as it will be in the DLL: Internal_GetAtoDList
        //    Signature: _IbisAtoDList Internal_GetAtoDList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509724)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetAtoDList();
    };
    
    // Caption: IbisCurve
    // UUID: f651a2d1-22e4-42db-a88c-4eea6f7572ee
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Curve (Clamp Curve) interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisCurve : IIbisObject
    {
        //    Method: Internal_GetRangePList
        //    dispID: 509655
        //    this is the name of the method as it will be in the DLL: Internal_GetRangePList
        //    Signature: _IbisRangePList Internal_GetRangePList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509655)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRangePList();
    };
    
    // Caption: IbisDiffPin
    // UUID: 01124dee-ab23-4d25-93eb-474b557b316c
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Differential Pin interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDiffPin : IIbisObject
    {
        //    Method: GetColumnCount
        //    dispID: 509516
        //    this is the name of the method as it will be in the DLL: GetColumnCount
        //    Signature: int GetColumnCount();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509516)]
        int GetColumnCount();
        
        //    Method: GetDiffPinName
        //    dispID: 509517
        //    this is the name of the method as it will be in the DLL: GetDiffPinName
        //    Signature: string GetDiffPinName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509517)]
        string GetDiffPinName();
        
        //    Method: GetInvPinName
        //    dispID: 509518
        //    this is the name of the method as it will be in the DLL: GetInvPinName
        //    Signature: string GetInvPinName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509518)]
        string GetInvPinName();
        
        //    Method: GetVdiff
        //    dispID: 509519
        //    this is the name of the method as it will be in the DLL: GetVdiff
        //    Signature: double GetVdiff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509519)]
        double GetVdiff();
        
        //    Method: Internal_GetVdiffStatus
        //    dispID: 509520
        //    this is the name of the method as it will be in the DLL: Internal_GetVdiffStatus
        //    Signature: int Internal_GetVdiffStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509520)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetVdiffStatus();
        
        //    Method: GetTdelayTyp
        //    dispID: 509521
        //    this is the name of the method as it will be in the DLL: GetTdelayTyp
        //    Signature: double GetTdelayTyp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509521)]
        double GetTdelayTyp();
        
        //    Method: Internal_GetTdelayTypStatus
        //    dispID: 509522
        //    this is the name of the method as it will be in the DLL: Internal_GetTdelayTypStatus
        //    Signature: int Internal_GetTdelayTypStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509522)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetTdelayTypStatus();
        
        //    Method: GetTdelayMin
        //    dispID: 509523
        //    this is the name of the method as it will be in the DLL: GetTdelayMin
        //    Signature: double GetTdelayMin();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509523)]
        double GetTdelayMin();
        
        //    Method: Internal_GetTdelayMinStatus
        //    dispID: 509524
        //    this is the name of the method as it will be in the DLL: Internal_GetTdelayMinStatus
        //    Signature: int Internal_GetTdelayMinStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509524)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetTdelayMinStatus();
        
        //    Method: GetTdelayMax
        //    dispID: 509525
        //    this is the name of the method as it will be in the DLL: GetTdelayMax
        //    Signature: double GetTdelayMax();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509525)]
        double GetTdelayMax();
        
        //    Method: Internal_GetTdelayMaxStatus
        //    dispID: 509526
        //    this is the name of the method as it will be in the DLL: Internal_GetTdelayMaxStatus
        //    Signature: int Internal_GetTdelayMaxStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509526)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetTdelayMaxStatus();
    };
    
    // Caption: IbisDiffPinList
    // UUID: 47a0c991-46e2-4a58-88ba-9f7b4d9016ab
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Differential Pin List interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDiffPinList : IIbisObjectList
    {
        //    Method: Internal_GetDiffPin
        //    dispID: 509527
        //    this is the name of the method as it will be in the DLL: Internal_GetDiffPin
        //    Signature: object Internal_GetDiffPin(int argIndex);
        [System.Runtime.InteropServices.DispId(509527)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDiffPin(int argIndex);
        
        //    Method: Internal_GetDiffPinByName
        //    dispID: 509528
        //    this is the name of the method as it will be in the DLL: Internal_GetDiffPinByName
        //    Signature: object Internal_GetDiffPinByName(string argName);
        [System.Runtime.InteropServices.DispId(509528)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDiffPinByName(string argName);
    };
    
    // Caption: IbisDriverScheduleDelay
    // UUID: bf039faa-a779-457d-8acb-5afac271bebd
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis Model Driver Schedule Delay interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDriverScheduleDelay : IIbisObject
    {
        //    Method: GetRon
        //    dispID: 509575
        //    this is the name of the method as it will be in the DLL: GetRon
        //    Signature: double GetRon();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509575)]
        double GetRon();
        
        //    Method: Internal_GetRonStatus
        //    dispID: 509576
        //    this is the name of the method as it will be in the DLL: Internal_GetRonStatus
        //    Signature: int Internal_GetRonStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509576)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetRonStatus();
        
        //    Method: GetRoff
        //    dispID: 509577
        //    this is the name of the method as it will be in the DLL: GetRoff
        //    Signature: double GetRoff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509577)]
        double GetRoff();
        
        //    Method: Internal_GetRoffStatus
        //    dispID: 509578
        //    this is the name of the method as it will be in the DLL: Internal_GetRoffStatus
        //    Signature: int Internal_GetRoffStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509578)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetRoffStatus();
        
        //    Method: GetFon
        //    dispID: 509579
        //    this is the name of the method as it will be in the DLL: GetFon
        //    Signature: double GetFon();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509579)]
        double GetFon();
        
        //    Method: Internal_GetFonStatus
        //    dispID: 509580
        //    this is the name of the method as it will be in the DLL: Internal_GetFonStatus
        //    Signature: int Internal_GetFonStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509580)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetFonStatus();
        
        //    Method: GetFoff
        //    dispID: 509581
        //    this is the name of the method as it will be in the DLL: GetFoff
        //    Signature: double GetFoff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509581)]
        double GetFoff();
        
        //    Method: Internal_GetFoffStatus
        //    dispID: 509582
        //    this is the name of the method as it will be in the DLL: Internal_GetFoffStatus
        //    Signature: int Internal_GetFoffStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509582)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetFoffStatus();
    };
    
    // Caption: IbisDriverScheduleModel
    // UUID: 24e77536-27ad-4ee8-9f2c-47caf3c310d7
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis Model Driver Schedule Model
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDriverScheduleModel : IIbisObject
    {
        //    Method: GetDrvshModelName
        //    dispID: 509583
        //    this is the name of the method as it will be in the DLL: GetDrvshModelName
        //    Signature: string GetDrvshModelName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509583)]
        string GetDrvshModelName();
        
        //    Method: Internal_GetDrvshDelay
        //    dispID: 509584
        //    this is the name of the method as it will be in the DLL: Internal_GetDrvshDelay
        //    Signature: _IbisDriverScheduleDelay Internal_GetDrvshDelay();
        [System.Runtime.InteropServices.DispId(509584)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDrvshDelay();
    };
    
    // Caption: IbisDriverScheduleModelList
    // UUID: 06711e3a-591c-4da6-9195-6d2450e0f5fc
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis Model Driver Schedule Model List
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDriverScheduleModelList : IIbisObjectList
    {
        //    Method: Internal_GetDrvshModel
        //    dispID: 509585
        //    this is the name of the method as it will be in the DLL: Internal_GetDrvshModel
        //    Signature: object Internal_GetDrvshModel(int argIndex);
        [System.Runtime.InteropServices.DispId(509585)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDrvshModel(int argIndex);
        
        //    Method: Internal_GetDrvshModelByName
        //    dispID: 509586
        //    this is the name of the method as it will be in the DLL: Internal_GetDrvshModelByName
        //    Signature: object Internal_GetDrvshModelByName(string argName);
        [System.Runtime.InteropServices.DispId(509586)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDrvshModelByName(string argName);
    };
    
    // Caption: IbisDtoA
    // UUID: 24f71bbe-6c4e-422f-85a4-42847c8e0d8a
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis Model DtoA interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDtoA : IIbisObject
    {
        //    Method: GetDigitalPort
        //    dispID: 509705
        //    this is the name of the method as it will be in the DLL: GetDigitalPort
        //    Signature: string GetDigitalPort();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509705)]
        string GetDigitalPort();
        
        //    Method: GetAnalogPort1
        //    dispID: 509706
        //    this is the name of the method as it will be in the DLL: GetAnalogPort1
        //    Signature: string GetAnalogPort1();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509706)]
        string GetAnalogPort1();
        
        //    Method: GetAnalogPort2
        //    dispID: 509707
        //    this is the name of the method as it will be in the DLL: GetAnalogPort2
        //    Signature: string GetAnalogPort2();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509707)]
        string GetAnalogPort2();
        
        //    Method: GetVLow
        //    dispID: 509708
        //    this is the name of the method as it will be in the DLL: GetVLow
        //    Signature: double GetVLow();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509708)]
        double GetVLow();
        
        //    Method: GetVHigh
        //    dispID: 509709
        //    this is the name of the method as it will be in the DLL: GetVHigh
        //    Signature: double GetVHigh();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509709)]
        double GetVHigh();
        
        //    Method: GetTRise
        //    dispID: 509710
        //    this is the name of the method as it will be in the DLL: GetTRise
        //    Signature: double GetTRise();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509710)]
        double GetTRise();
        
        //    Method: GetTFall
        //    dispID: 509711
        //    this is the name of the method as it will be in the DLL: GetTFall
        //    Signature: double GetTFall();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509711)]
        double GetTFall();
        
        //    Method: GetLineNum
        //    dispID: 509712
        //    this is the name of the method as it will be in the DLL: GetLineNum
        //    Signature: int GetLineNum();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509712)]
        int GetLineNum();
    };
    
    // Caption: IbisDtoAList
    // UUID: 8ef565bf-93fd-40a7-a28d-764624fc0877
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis Model DtoA list interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisDtoAList : IIbisObjectList
    {
        //    Method: Internal_GetDtoA
        //    dispID: 509713
        //    this is the name of the method as it will be in the DLL: Internal_GetDtoA
        //    Signature: object Internal_GetDtoA(int argIndex);
        [System.Runtime.InteropServices.DispId(509713)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDtoA(int argIndex);
    };
    
    // Caption: IbisEbdModelList
    // UUID: 5a59a0b8-091f-448d-8ca2-0ce051f7653b
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Model EBD List interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisEbdModelList : IIbisObjectList
    {
        //    Method: Internal_GetEbdModel
        //    dispID: 509894
        //    this is the name of the method as it will be in the DLL: Internal_GetEbdModel
        //    Signature: object Internal_GetEbdModel(int argIndex);
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509894)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetEbdModel(int argIndex);
    };
    
    // Caption: IbisExternalCircuit
    // UUID: fba1c733-0a71-4b64-8b51-f530efbcaad4
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS External Circuit interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisExternalCircuit : IIbisObject
    {
        //    Method: GetExternalCircuitName
        //    dispID: 509840
        //    this is the name of the method as it will be in the DLL: GetExternalCircuitName
        //    Signature: string GetExternalCircuitName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509840)]
        string GetExternalCircuitName();
        
        //    Method: Internal_GetExternalModel
        //    dispID: 509841
        //    this is the name of the method as it will be in the DLL: Internal_GetExternalModel
        //    Signature: _IbisExternalModel Internal_GetExternalModel();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509841)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetExternalModel();
        
        //    Method: GetLineNum
        //    dispID: 509842
        //    this is the name of the method as it will be in the DLL: GetLineNum
        //    Signature: int GetLineNum();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509842)]
        int GetLineNum();
    };
    
    // Caption: IbisExternalCircuitList
    // UUID: 75abc54c-6e69-483f-b3ff-d72f7fe184e9
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS External Circuit List interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisExternalCircuitList : IIbisObjectList
    {
        //    Method: Internal_GetExternalCircuit
        //    dispID: 509843
        //    this is the name of the method as it will be in the DLL: Internal_GetExternalCircuit
        //    Signature: object Internal_GetExternalCircuit(int argIndex);
        [System.Runtime.InteropServices.DispId(509843)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetExternalCircuit(int argIndex);
    };
    
    // Caption: IbisExternalModel
    // UUID: 657a7bbd-3b45-481d-81dc-6ca80627af6c
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS External Model interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisExternalModel : IIbisObject
    {
        //    Method: GetLanguage
        //    dispID: 509730
        //    this is the name of the method as it will be in the DLL: GetLanguage
        //    Signature: int GetLanguage();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509730)]
        int GetLanguage();
        
        //    Method: Internal_GetCornerTyp
        //    dispID: 509731
        //    this is the name of the method as it will be in the DLL: Internal_GetCornerTyp
        //    Signature: _IbisCorner Internal_GetCornerTyp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509731)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCornerTyp();
        
        //    Method: Internal_GetCornerMin
        //    dispID: 509732
        //    this is the name of the method as it will be in the DLL: Internal_GetCornerMin
        //    Signature: _IbisCorner Internal_GetCornerMin();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509732)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCornerMin();
        
        //    Method: Internal_GetCornerMax
        //    dispID: 509733
        //    this is the name of the method as it will be in the DLL: Internal_GetCornerMax
        //    Signature: _IbisCorner Internal_GetCornerMax();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509733)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCornerMax();
        
        //    Method: Internal_GetDigitalPortList
        //    dispID: 509734
        //    this is the name of the method as it will be in the DLL: Internal_GetDigitalPortList
        //    Signature: _IbisPortList Internal_GetDigitalPortList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509734)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDigitalPortList();
        
        //    Method: Internal_GetParamList
        //    dispID: 509735
        //    this is the name of the method as it will be in the DLL: Internal_GetParamList
        //    Signature: _IbisParamList Internal_GetParamList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509735)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetParamList();
        
        //    Method: Internal_GetPortList
        //    dispID: 509736
        //    this is the name of the method as it will be in the DLL: Internal_GetPortList
        //    Signature: _IbisPortList Internal_GetPortList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509736)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPortList();
        
        //    Method: Internal_GetPortTypeList
        //    dispID: 509737
        //    this is the name of the method as it will be in the DLL: Internal_GetPortTypeList
        //    Signature: _IbisPortTypeList Internal_GetPortTypeList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509737)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPortTypeList();
    };
    
    // Caption: IbisFile
    // UUID: 2ecadb52-0634-4f6b-92fa-10ebd587ffba
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS interface for a single file
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisFile : IIbisObject
    {
        //    Method: GetFilename
        //    dispID: 509897
        //    this is the name of the method as it will be in the DLL: GetFilename
        //    Signature: string GetFilename();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509897)]
        string GetFilename();
        
        //    Method: SetFileName
        //    dispID: 509898
        //    this is the name of the method as it will be in the DLL: SetFileName
        //    Signature: void SetFileName(string argValue);
        [System.Runtime.InteropServices.DispId(509898)]
        void SetFileName(string argValue);
        
        //    Method: GetErrorFileName
        //    dispID: 509899
        //    this is the name of the method as it will be in the DLL: GetErrorFileName
        //    Signature: string GetErrorFileName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509899)]
        string GetErrorFileName();
        
        //    Method: Internal_GetErrors
        //    dispID: 509900
        //    this is the name of the method as it will be in the DLL: Internal_GetErrors
        //    Signature: _IbisErrorList Internal_GetErrors();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509900)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetErrors();
        
        //    Method: Internal_GetHeaderList
        //    dispID: 509901
        //    this is the name of the method as it will be in the DLL: Internal_GetHeaderList
        //    Signature: _IbisHeaderList Internal_GetHeaderList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509901)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetHeaderList();
        
        //    Method: Internal_GetComponentList
        //    dispID: 509902
        //    this is the name of the method as it will be in the DLL: Internal_GetComponentList
        //    Signature: _IbisComponentList Internal_GetComponentList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509902)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetComponentList();
        
        //    Method: Internal_GetModelList
        //    dispID: 509903
        //    this is the name of the method as it will be in the DLL: Internal_GetModelList
        //    Signature: _IbisModelList Internal_GetModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509903)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetModelList();
        
        //    Method: Internal_GetExternalCircuitList
        //    dispID: 509904
        //    this is the name of the method as it will be in the DLL: Internal_GetExternalCircuitList
        //    Signature: _IbisExternalCircuitList Internal_GetExternalCircuitList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509904)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetExternalCircuitList();
        
        //    Method: Internal_GetSubModelList
        //    dispID: 509905
        //    this is the name of the method as it will be in the DLL: Internal_GetSubModelList
        //    Signature: _IbisSubModelList Internal_GetSubModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509905)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSubModelList();
        
        //    Method: Internal_GetPackageModelList
        //    dispID: 509906
        //    this is the name of the method as it will be in the DLL: Internal_GetPackageModelList
        //    Signature: _IbisPackageModelList Internal_GetPackageModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509906)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPackageModelList();
        
        //    Method: Internal_GetEbdModelList
        //    dispID: 509907
        //    this is the name of the method as it will be in the DLL: Internal_GetEbdModelList
        //    Signature: _IbisEbdModelList Internal_GetEbdModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509907)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetEbdModelList();
        
        //    Method: Internal_GetModelSelectorModelList
        //    dispID: 509908
        //    this is the name of the method as it will be in the DLL: Internal_GetModelSelectorModelList
        //    Signature: _IbisModelSelectorModelList Internal_GetModelSelectorModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509908)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetModelSelectorModelList();
        
        //    Method: Internal_GetModelSelectorList
        //    dispID: 509909
        //    this is the name of the method as it will be in the DLL: Internal_GetModelSelectorList
        //    Signature: _IbisModelSelectorList Internal_GetModelSelectorList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509909)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetModelSelectorList();
        
        //    Method: Internal_GetTestDataList
        //    dispID: 509910
        //    this is the name of the method as it will be in the DLL: Internal_GetTestDataList
        //    Signature: _IbisTestDataList Internal_GetTestDataList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509910)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTestDataList();
        
        //    Method: Internal_GetTestLoadList
        //    dispID: 509911
        //    this is the name of the method as it will be in the DLL: Internal_GetTestLoadList
        //    Signature: _IbisTestLoadList Internal_GetTestLoadList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509911)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTestLoadList();
        
        //    Method: LoadFile
        //    dispID: 509912
        //    this is the name of the method as it will be in the DLL: LoadFile
        //    Signature: bool LoadFile();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509912)]
        bool LoadFile();
    };
    
    // Caption: IbisHeader
    // UUID: dddb2ec4-3cbf-4ca7-8433-cde50a806a10
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: Ibis File Header interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisHeader : IIbisObject
    {
        //    Method: GetIbisVersion
        //    dispID: 509483
        //    this is the name of the method as it will be in the DLL: GetIbisVersion
        //    Signature: string GetIbisVersion();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509483)]
        string GetIbisVersion();
        
        //    Method: GetFilename
        //    dispID: 509484
        //    this is the name of the method as it will be in the DLL: GetFilename
        //    Signature: string GetFilename();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509484)]
        string GetFilename();
        
        //    Method: GetFileRevision
        //    dispID: 509485
        //    this is the name of the method as it will be in the DLL: GetFileRevision
        //    Signature: string GetFileRevision();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509485)]
        string GetFileRevision();
        
        //    Method: GetDate
        //    dispID: 509486
        //    this is the name of the method as it will be in the DLL: GetDate
        //    Signature: string GetDate();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509486)]
        string GetDate();
        
        //    Method: GetSource
        //    dispID: 509487
        //    this is the name of the method as it will be in the DLL: GetSource
        //    Signature: string GetSource();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509487)]
        string GetSource();
        
        //    Method: GetNotes
        //    dispID: 509488
        //    this is the name of the method as it will be in the DLL: GetNotes
        //    Signature: string GetNotes();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509488)]
        string GetNotes();
        
        //    Method: GetDisclaimer
        //    dispID: 509489
        //    this is the name of the method as it will be in the DLL: GetDisclaimer
        //    Signature: string GetDisclaimer();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509489)]
        string GetDisclaimer();
        
        //    Method: GetCopyright
        //    dispID: 509490
        //    this is the name of the method as it will be in the DLL: GetCopyright
        //    Signature: string GetCopyright();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509490)]
        string GetCopyright();
    };
    
    // Caption: IbisHeaderList
    // UUID: dc560955-2075-4c0e-8b8b-36b163eb92fa
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Header List interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisHeaderList : IIbisObjectList
    {
        //    Method: Internal_GetHeader
        //    dispID: 509491
        //    this is the name of the method as it will be in the DLL: Internal_GetHeader
        //    Signature: object Internal_GetHeader(int argIndex);
        [System.Runtime.InteropServices.DispId(509491)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetHeader(int argIndex);
    };
    
    // Caption: IbisMatrix
    // UUID: 7ec3ab8f-7982-4764-9960-a0845812a97c
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Matrix interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisMatrix : IIbisObject
    {
        //    Method: Internal_GetMatrixType
        //    dispID: 509877
        //    this is the name of the method as it will be in the DLL: Internal_GetMatrixType
        //    Signature: int Internal_GetMatrixType();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509877)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetMatrixType();
        
        //    Method: GetRowCount
        //    dispID: 509878
        //    this is the name of the method as it will be in the DLL: GetRowCount
        //    Signature: int GetRowCount();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509878)]
        int GetRowCount();
        
        //    Method: GetBandwithFound
        //    dispID: 509879
        //    this is the name of the method as it will be in the DLL: GetBandwithFound
        //    Signature: bool GetBandwithFound();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509879)]
        bool GetBandwithFound();
        
        //    Method: GetBandwidth
        //    dispID: 509880
        //    this is the name of the method as it will be in the DLL: GetBandwidth
        //    Signature: int GetBandwidth();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509880)]
        int GetBandwidth();
        
        //    Method: Internal_GetMatrixRows
        //    dispID: 509881
        //    this is the name of the method as it will be in the DLL: Internal_GetMatrixRows
        //    Signature: _IbisMatrixRowList Internal_GetMatrixRows();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509881)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetMatrixRows();
    };
    
    // Caption: IbisMatrixRow
    // UUID: 3390e51e-b084-4ae3-82bc-76db76a1480a
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Matrix Row interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisMatrixRow : IIbisObject
    {
        //    Method: GetPinNumber
        //    dispID: 509872
        //    this is the name of the method as it will be in the DLL: GetPinNumber
        //    Signature: string GetPinNumber();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509872)]
        string GetPinNumber();
        
        //    Method: GetFoundSelfCoupling
        //    dispID: 509873
        //    this is the name of the method as it will be in the DLL: GetFoundSelfCoupling
        //    Signature: bool GetFoundSelfCoupling();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509873)]
        bool GetFoundSelfCoupling();
        
        //    Method: GetColumnCount
        //    dispID: 509874
        //    this is the name of the method as it will be in the DLL: GetColumnCount
        //    Signature: int GetColumnCount();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509874)]
        int GetColumnCount();
        
        //    Method: GetColumn
        //    dispID: 509875
        //    this is the name of the method as it will be in the DLL: GetColumn
        //    Signature: double GetColumn(int argIndex);
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509875)]
        double GetColumn(int argIndex);
    };
    
    // Caption: IbisMatrixRowList
    // UUID: ce906b11-ee31-4016-8ead-4b0ea01b3835
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: IBIS Matrix Row List interface
    // Extends interface: SCH.IIbisObjectList
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisMatrixRowList : IIbisObjectList
    {
        //    Method: Internal_GetMatrixRow
        //    dispID: 509876
        //    this is the name of the method as it will be in the DLL: Internal_GetMatrixRow
        //    Signature: object Internal_GetMatrixRow(int argIndex);
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509876)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetMatrixRow(int argIndex);
    };
    
    // Caption: IbisModel
    // UUID: 5810130f-2be1-4a29-8ed3-c6a23f4f1f0f
    // Parent UUID: 0387b26f-cd44-48b6-9d3d-998385602f3a
    // Description: The Ibis Model Interface
    // Extends interface: SCH.IIbisObject
    [System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.Guid("00020400-0000-0000-C000-000000000046")]
    public interface IIbisModel : IIbisObject
    {
        //    Method: GetModelName
        //    dispID: 509748
        //    this is the name of the method as it will be in the DLL: GetModelName
        //    Signature: string GetModelName();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509748)]
        string GetModelName();
        
        //    Method: Internal_GetModelType
        //    dispID: 509749
        //    this is the name of the method as it will be in the DLL: Internal_GetModelType
        //    Signature: int Internal_GetModelType();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509749)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetModelType();
        
        //    Method: Internal_GetModelPolarity
        //    dispID: 509750
        //    this is the name of the method as it will be in the DLL: Internal_GetModelPolarity
        //    Signature: int Internal_GetModelPolarity();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509750)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetModelPolarity();
        
        //    Method: Internal_GetModelEnable
        //    dispID: 509751
        //    this is the name of the method as it will be in the DLL: Internal_GetModelEnable
        //    Signature: int Internal_GetModelEnable();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509751)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetModelEnable();
        
        //    Method: GetVinl
        //    dispID: 509752
        //    this is the name of the method as it will be in the DLL: GetVinl
        //    Signature: double GetVinl();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509752)]
        double GetVinl();
        
        //    Method: GetVinh
        //    dispID: 509753
        //    this is the name of the method as it will be in the DLL: GetVinh
        //    Signature: double GetVinh();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509753)]
        double GetVinh();
        
        //    Method: Internal_GetCComp
        //    dispID: 509754
        //    this is the name of the method as it will be in the DLL: Internal_GetCComp
        //    Signature: _IbisCComp Internal_GetCComp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509754)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCComp();
        
        //    Method: Internal_GetCCompPullup
        //    dispID: 509755
        //    this is the name of the method as it will be in the DLL: Internal_GetCCompPullup
        //    Signature: _IbisCCompPullup Internal_GetCCompPullup();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509755)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCCompPullup();
        
        //    Method: Internal_GetCCompPulldown
        //    dispID: 509756
        //    this is the name of the method as it will be in the DLL: Internal_GetCCompPulldown
        //    Signature: _IbisCCompPulldown Internal_GetCCompPulldown();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509756)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCCompPulldown();
        
        //    Method: Internal_GetCCompPowerClamp
        //    dispID: 509757
        //    this is the name of the method as it will be in the DLL: Internal_GetCCompPowerClamp
        //    Signature: _IbisCCompPowerClamp Internal_GetCCompPowerClamp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509757)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCCompPowerClamp();
        
        //    Method: Internal_GetCCompGndClamp
        //    dispID: 509758
        //    this is the name of the method as it will be in the DLL: Internal_GetCCompGndClamp
        //    Signature: _IbisCCompGndClamp Internal_GetCCompGndClamp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509758)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCCompGndClamp();
        
        //    Method: GetVmeas
        //    dispID: 509759
        //    this is the name of the method as it will be in the DLL: GetVmeas
        //    Signature: double GetVmeas();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509759)]
        double GetVmeas();
        
        //    Method: GetCref
        //    dispID: 509760
        //    this is the name of the method as it will be in the DLL: GetCref
        //    Signature: double GetCref();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509760)]
        double GetCref();
        
        //    Method: GetRref
        //    dispID: 509761
        //    this is the name of the method as it will be in the DLL: GetRref
        //    Signature: double GetRref();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509761)]
        double GetRref();
        
        //    Method: GetVref
        //    dispID: 509762
        //    this is the name of the method as it will be in the DLL: GetVref
        //    Signature: double GetVref();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509762)]
        double GetVref();
        
        //    Method: GetCrefDiff
        //    dispID: 509763
        //    this is the name of the method as it will be in the DLL: GetCrefDiff
        //    Signature: double GetCrefDiff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509763)]
        double GetCrefDiff();
        
        //    Method: GetRrefDiff
        //    dispID: 509764
        //    this is the name of the method as it will be in the DLL: GetRrefDiff
        //    Signature: double GetRrefDiff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509764)]
        double GetRrefDiff();
        
        //    Method: Internal_GetTempRange
        //    dispID: 509765
        //    this is the name of the method as it will be in the DLL: Internal_GetTempRange
        //    Signature: _IbisTempRange Internal_GetTempRange();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509765)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTempRange();
        
        //    Method: Internal_GetVoltageRange
        //    dispID: 509766
        //    this is the name of the method as it will be in the DLL: Internal_GetVoltageRange
        //    Signature: _IbisVoltageRange Internal_GetVoltageRange();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509766)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetVoltageRange();
        
        //    Method: Internal_GetPullupRef
        //    dispID: 509767
        //    this is the name of the method as it will be in the DLL: Internal_GetPullupRef
        //    Signature: _IbisPullupRef Internal_GetPullupRef();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509767)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPullupRef();
        
        //    Method: Internal_GetPulldownRef
        //    dispID: 509768
        //    this is the name of the method as it will be in the DLL: Internal_GetPulldownRef
        //    Signature: _IbisPulldownRef Internal_GetPulldownRef();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509768)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPulldownRef();
        
        //    Method: Internal_GetPowerClampRef
        //    dispID: 509769
        //    this is the name of the method as it will be in the DLL: Internal_GetPowerClampRef
        //    Signature: _IbisPowerClampRef Internal_GetPowerClampRef();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509769)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPowerClampRef();
        
        //    Method: Internal_GetGndClampRef
        //    dispID: 509770
        //    this is the name of the method as it will be in the DLL: Internal_GetGndClampRef
        //    Signature: _IbisGndClampRef Internal_GetGndClampRef();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509770)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetGndClampRef();
        
        //    Method: Internal_GetExternalRef
        //    dispID: 509771
        //    this is the name of the method as it will be in the DLL: Internal_GetExternalRef
        //    Signature: _IbisExternalRef Internal_GetExternalRef();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509771)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetExternalRef();
        
        //    Method: Internal_GetCCompCorner
        //    dispID: 509772
        //    this is the name of the method as it will be in the DLL: Internal_GetCCompCorner
        //    Signature: _IbisCCompCorners Internal_GetCCompCorner();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509772)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCCompCorner();
        
        //    Method: Internal_GetTTgnd
        //    dispID: 509773
        //    this is the name of the method as it will be in the DLL: Internal_GetTTgnd
        //    Signature: _IbisTT Internal_GetTTgnd();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509773)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTTgnd();
        
        //    Method: Internal_GetTTpower
        //    dispID: 509774
        //    this is the name of the method as it will be in the DLL: Internal_GetTTpower
        //    Signature: _IbisTT Internal_GetTTpower();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509774)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetTTpower();
        
        //    Method: Internal_GetDrvshModels
        //    dispID: 509775
        //    this is the name of the method as it will be in the DLL: Internal_GetDrvshModels
        //    Signature: _IbisDriverScheduleModelList Internal_GetDrvshModels();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509775)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetDrvshModels();
        
        //    Method: Internal_GetModelSpec
        //    dispID: 509776
        //    this is the name of the method as it will be in the DLL: Internal_GetModelSpec
        //    Signature: _IbisModelSpec Internal_GetModelSpec();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509776)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetModelSpec();
        
        //    Method: Internal_GetReceiverThresholds
        //    dispID: 509777
        //    this is the name of the method as it will be in the DLL: Internal_GetReceiverThresholds
        //    Signature: _IbisReceiverThresholds Internal_GetReceiverThresholds();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509777)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetReceiverThresholds();
        
        //    Method: Internal_GetOn
        //    dispID: 509778
        //    this is the name of the method as it will be in the DLL: Internal_GetOn
        //    Signature: _IbisOn Internal_GetOn();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509778)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetOn();
        
        //    Method: Internal_GetOff
        //    dispID: 509779
        //    this is the name of the method as it will be in the DLL: Internal_GetOff
        //    Signature: _IbisOff Internal_GetOff();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509779)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetOff();
        
        //    Method: Internal_GetSubModelList
        //    dispID: 509780
        //    this is the name of the method as it will be in the DLL: Internal_GetSubModelList
        //    Signature: _IbisSubModelList Internal_GetSubModelList();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509780)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetSubModelList();
        
        //    Method: Internal_GetPulldown
        //    dispID: 509781
        //    this is the name of the method as it will be in the DLL: Internal_GetPulldown
        //    Signature: _IbisMatrix Internal_GetPulldown();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509781)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPulldown();
        
        //    Method: Internal_GetPullup
        //    dispID: 509782
        //    this is the name of the method as it will be in the DLL: Internal_GetPullup
        //    Signature: _IbisMatrix Internal_GetPullup();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509782)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPullup();
        
        //    Method: Internal_GetGndClamp
        //    dispID: 509783
        //    this is the name of the method as it will be in the DLL: Internal_GetGndClamp
        //    Signature: _IbisMatrix Internal_GetGndClamp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509783)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetGndClamp();
        
        //    Method: Internal_GetPowerClamp
        //    dispID: 509784
        //    this is the name of the method as it will be in the DLL: Internal_GetPowerClamp
        //    Signature: _IbisMatrix Internal_GetPowerClamp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509784)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetPowerClamp();
        
        //    Method: Internal_GetRgnd
        //    dispID: 509785
        //    this is the name of the method as it will be in the DLL: Internal_GetRgnd
        //    Signature: _IbisMatrix Internal_GetRgnd();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509785)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRgnd();
        
        //    Method: Internal_GetRpower
        //    dispID: 509786
        //    this is the name of the method as it will be in the DLL: Internal_GetRpower
        //    Signature: _IbisMatrix Internal_GetRpower();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509786)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRpower();
        
        //    Method: Internal_GetRac
        //    dispID: 509787
        //    this is the name of the method as it will be in the DLL: Internal_GetRac
        //    Signature: _IbisMatrix Internal_GetRac();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509787)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRac();
        
        //    Method: Internal_GetCac
        //    dispID: 509788
        //    this is the name of the method as it will be in the DLL: Internal_GetCac
        //    Signature: _IbisMatrix Internal_GetCac();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509788)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetCac();
        
        //    Method: Internal_GetRamp
        //    dispID: 509789
        //    this is the name of the method as it will be in the DLL: Internal_GetRamp
        //    Signature: _IbisRamp Internal_GetRamp();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509789)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRamp();
        
        //    Method: Internal_GetRising
        //    dispID: 509790
        //    this is the name of the method as it will be in the DLL: Internal_GetRising
        //    Signature: _IbisClampCurves Internal_GetRising();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509790)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetRising();
        
        //    Method: Internal_GetFalling
        //    dispID: 509791
        //    this is the name of the method as it will be in the DLL: Internal_GetFalling
        //    Signature: _IbisClampCurves Internal_GetFalling();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509791)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetFalling();
        
        //    Method: Internal_GetExternalModel
        //    dispID: 509792
        //    this is the name of the method as it will be in the DLL: Internal_GetExternalModel
        //    Signature: _IbisExternalModel Internal_GetExternalModel();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509792)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetExternalModel();
        
        //    Method: Internal_GetAlgorithmicModel
        //    dispID: 509793
        //    this is the name of the method as it will be in the DLL: Internal_GetAlgorithmicModel
        //    Signature: _IbisAlgorithmicModel Internal_GetAlgorithmicModel();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509793)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetAlgorithmicModel();
        
        //    Method: Internal_GetIssoPu
        //    dispID: 509794
        //    this is the name of the method as it will be in the DLL: Internal_GetIssoPu
        //    Signature: _IbisIssoPu Internal_GetIssoPu();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509794)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetIssoPu();
        
        //    Method: Internal_GetIssoPd
        //    dispID: 509795
        //    this is the name of the method as it will be in the DLL: Internal_GetIssoPd
        //    Signature: _IbisIssoPd Internal_GetIssoPd();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509795)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetIssoPd();
        
        //    Method: Internal_GetModelEmi
        //    dispID: 509796
        //    this is the name of the method as it will be in the DLL: Internal_GetModelEmi
        //    Signature: _IbisComponentEmi Internal_GetModelEmi();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509796)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        object Internal_GetModelEmi();
        
        //    Method: GetIsReferenced
        //    dispID: 509797
        //    this is the name of the method as it will be in the DLL: GetIsReferenced
        //    Signature: int GetIsReferenced();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509797)]
        int GetIsReferenced();
        
        //    Method: Internal_GetUsage
        //    dispID: 509798
        //    this is the name of the method as it will be in the DLL: Internal_GetUsage
        //    Signature: int Internal_GetUsage();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509798)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetUsage();
        
        //    Method: Internal_GetVinlStatus
        //    dispID: 509799
        //    this is the name of the method as it will be in the DLL: Internal_GetVinlStatus
        //    Signature: int Internal_GetVinlStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509799)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetVinlStatus();
        
        //    Method: Internal_GetVinhStatus
        //    dispID: 509800
        //    this is the name of the method as it will be in the DLL: Internal_GetVinhStatus
        //    Signature: int Internal_GetVinhStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509800)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetVinhStatus();
        
        //    Method: Internal_GetVmeasStatus
        //    dispID: 509801
        //    this is the name of the method as it will be in the DLL: Internal_GetVmeasStatus
        //    Signature: int Internal_GetVmeasStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509801)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetVmeasStatus();
        
        //    Method: Internal_GetCrefStatus
        //    dispID: 509802
        //    this is the name of the method as it will be in the DLL: Internal_GetCrefStatus
        //    Signature: int Internal_GetCrefStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509802)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCrefStatus();
        
        //    Method: Internal_GetRrefStatus
        //    dispID: 509803
        //    this is the name of the method as it will be in the DLL: Internal_GetRrefStatus
        //    Signature: int Internal_GetRrefStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509803)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetRrefStatus();
        
        //    Method: Internal_GetVrefStatus
        //    dispID: 509804
        //    this is the name of the method as it will be in the DLL: Internal_GetVrefStatus
        //    Signature: int Internal_GetVrefStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509804)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetVrefStatus();
        
        //    Method: Internal_GetCrefDiffStatus
        //    dispID: 509805
        //    this is the name of the method as it will be in the DLL: Internal_GetCrefDiffStatus
        //    Signature: int Internal_GetCrefDiffStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509805)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetCrefDiffStatus();
        
        //    Method: Internal_GetRrefDiffStatus
        //    dispID: 509806
        //    this is the name of the method as it will be in the DLL: Internal_GetRrefDiffStatus
        //    Signature: int Internal_GetRrefDiffStatus();
        //    Has Return Type
        [System.Runtime.InteropServices.DispId(509806)]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        int Internal_GetRrefDiffStatus();
    };
}
