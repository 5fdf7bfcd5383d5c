using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;
using System.Diagnostics;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    public static class EcadExtensions
    {
        public static EcadType Create()
        {
            return new EcadType
            {
                Name = "output PCB cad-data"
            };
        }

        /// <summary>
        /// Ensures the CAD header exists before board data is parsed, because board features refer
        /// to layer ids defined there.
        /// </summary>
        public static void AddBoard(this EcadType ecad, ParseArguments args, Board board)
        {
            CadHeaderType cadHeader = ecad.SafeGetCadHeader();
            Trace.Assert(cadHeader != null);

            // Parse board after cad header data was created because IPC2581 ECAD module requires
            // all layers to be created before features - they reference to layer id and it could be
            // created only once the layer is created.
            ecad.SafeGetCadData().AddBoard(args, board);
        }

        #region Private methods.

        /// <summary>
        /// If CadHeader == null then it will be created.
        /// </summary>
        private static CadHeaderType SafeGetCadHeader(this EcadType ecad)
        {
            CadHeaderType cadHeader = ecad.CadHeader;
            if (cadHeader == null)
            {
                cadHeader = CadHeaderExtensions.Create();
                ecad.CadHeader = cadHeader;
            }
            return cadHeader;
        }

        /// <summary>
        /// Lazily creates the CAD data container shared by all boards added to this ECAD element.
        /// </summary>
        private static CadDataType SafeGetCadData(this EcadType ecad)
        {
            CadDataType cadData = ecad.CadData;
            if (cadData == null)
            {
                cadData = CadDataExtensions.Create();
                ecad.CadData = cadData;
            }
            return cadData;
        }
        #endregion
    }
}
