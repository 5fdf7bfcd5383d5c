using System.Runtime.InteropServices;

namespace SCH;

/// <summary>
/// The Sch_ImageParameter exposes the attributes of a Image Parameter object.
/// </summary>
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
public interface ISch_ImageParameter : ISch_Parameter, ISch_ComplexText, ISch_Label, ISch_GraphicalObject, ISch_BasicContainer
{
    /// <summary>
    /// Invokes method Sch_ImageParameter::SaveModelToFile.
    /// This method saves an ECAD or MCAD model embedded inside this image parameter to a file on disk.
    /// </summary>
    /// <param name="argFilePath"></param>
    /// <returns></returns>
    [DispId(531702)]
    bool SaveModelToFile(string argFilePath);

    /// <summary>
    /// Returns the the state of the Sch_ImageParameter::McadModelHash property.
    /// </summary>
    /// <returns></returns>
    [DispId(531703)]
    string GetState_McadModelHash();
}
