/*
 * Shares every member with FiducialType and adds none.
 */
#pragma warning disable 1591

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Data
{
    using System.Xml.Serialization;

    public class BadBoardMarkType : FiducialType
    {
    }
}
