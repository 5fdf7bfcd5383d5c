/*
 * Converts the board detail view display mode, Connected, WithLeader or NoLeader, between the
 * model and V1 data enums with static FromObject and ToObject methods.
 */
using System;
using System.Runtime.CompilerServices;
using SharpDX;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Model;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    internal static class BoardDetailViewDisplayModeDataConverter
    {
        public static BoardDetailViewDisplayModeData FromObject(BoardDetailViewDisplayMode obj)
        {
            switch (obj)
            {
                case BoardDetailViewDisplayMode.Connected: return BoardDetailViewDisplayModeData.Connected;
                case BoardDetailViewDisplayMode.WithLeader: return BoardDetailViewDisplayModeData.WithLeader;
                case BoardDetailViewDisplayMode.NoLeader: return BoardDetailViewDisplayModeData.NoLeader;
                // Any value other than the three named modes throws a plain Exception with no
                // message, so a bad mode stops the conversion rather than being replaced.
                default: throw new Exception();
            }
        }

        public static BoardDetailViewDisplayMode ToObject(BoardDetailViewDisplayModeData data)
        {
            switch (data)
            {
                case BoardDetailViewDisplayModeData.Connected: return BoardDetailViewDisplayMode.Connected;
                case BoardDetailViewDisplayModeData.WithLeader: return BoardDetailViewDisplayMode.WithLeader;
                case BoardDetailViewDisplayModeData.NoLeader: return BoardDetailViewDisplayMode.NoLeader;
                // The same holds on load: unnamed data values throw.
                default: throw new Exception();
            }
        }
    }
}
