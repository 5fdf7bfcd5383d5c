/*
 * Sets up the ECAD section for one board: AddPCB makes sure a CAD header and CadData exist, then
 * delegates to CadDataType.AddBoard. The header's units follow InternalMeasure.DimensionStyle at
 * the moment the header is first created.
 */
using System.Collections.Generic;
using Melnotro.Ipc2581.PcbProcessing.Objects.BoardLayers;
using Melnotro.Ipc2581.PcbProcessing.Objects.Primitives;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevA.Extensions
{
    public static class EcadExtensions
    {
        public static void AddPCB(this EcadType ecad,DictionaryStandardType standard, Board board, bool isWiseSupport,
            Dictionary<string, BoardLayer> processedBoardLayers)
        {
            // Called only for its side effect: a missing header is created and attached.
            ecad.SafeGetHeader();
            CadDataType cadData = ecad.SafeGetCadData();
            cadData.AddBoard(board, standard, processedBoardLayers, isWiseSupport);
        }

        public static CadHeaderType SafeGetHeader(this EcadType ecad)
        {
            CadHeaderType header = ecad.CadHeader;
            if (header == null)
            {
                header = CreateCadHeaderData();
                ecad.CadHeader = header;
            }
            return header;
        }

        public static CadDataType SafeGetCadData(this EcadType ecad)
        {
            CadDataType cadData = ecad.CadData;
            if (cadData == null)
            {
                cadData = new CadDataType();
                ecad.CadData = cadData;
            }
            return cadData;
        }

        /// <summary>
        /// Starts from INCH and keeps it for any style other than Imperial or Metric, whereas the
        /// content dictionary standard throws in that case.
        /// </summary>
        private static CadHeaderType CreateCadHeaderData()
        {
            unitsType units = unitsType.INCH;
            switch (InternalMeasure.DimensionStyle)
            {
                case EDimensionStyle.Imperial:
                    units = unitsType.INCH;
                    break;
                case EDimensionStyle.Metric:
                    units = unitsType.MILLIMETER;
                    break;
            }
            return new CadHeaderType { Units = units };
        }
    }
}
