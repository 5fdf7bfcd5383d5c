/*
 * Checks how typed enum sets turn into the host's bit-mask transport sets and back, both through a
 * host object and through Fake answers that write into by-ref and out arguments. It also checks
 * how handle values are boxed at native width, and how V7 layer IDs classify layers through their
 * V6 part.
 */
using System;
using DXP;
using Melnotro.Ipc2581.Tests;
using Xunit;

namespace SCH.Tests
{
    public class TypedHelperTests
    {
        // Host object stand-in for the test: keeps the transport set the helper hands over.
        sealed class SearchOptions : IEDM_SearchOptions
        {
            /// <summary>
            /// Held keeps the exact object passed to the setter and the getter returns it; every
            /// other member throws, so the test fails if the helper touches any of them.
            /// </summary>
            public ITransportSet Held;
            public void SetObjectClassSet(ITransportSet argValue) => Held = argValue;
            public ITransportSet Internal_GetObjectClassSet() => Held;
            public void SetSearchFilter(string argValue) => throw new NotSupportedException();
            public string GetSearchFilter() => throw new NotSupportedException();
            public void SetSearchOrder(string argValue) => throw new NotSupportedException();
            public string GetSearchOrder() => throw new NotSupportedException();
            public void SetPageSize(int argValue) => throw new NotSupportedException();
            public int GetPageSize() => throw new NotSupportedException();
            public void SetPageIndex(int argValue) => throw new NotSupportedException();
            public int GetPageIndex() => throw new NotSupportedException();
            public void SetCatOnly(bool argValue) => throw new NotSupportedException();
            public bool GetCatOnly() => throw new NotSupportedException();
            public void SetNoFacetRecalc(bool argValue) => throw new NotSupportedException();
            public bool GetNoFacetRecalc() => throw new NotSupportedException();
            public object Internal_Replicate() => throw new NotSupportedException();
            public void CopyTo(object argObject) => throw new NotSupportedException();
        }

        [Fact]
        public void TypedSetGoesToTheHostAsBitMaskAndComesBackTyped()
        {
            var host = new SearchOptions();
            // The typed set reaches the host's setter as an ITransportSet.
            host.SetObjectClassSet(new TEDM_ObjectClassSet(TEDM_ObjectClass.eObjectClass_ItemRevision, TEDM_ObjectClass.eObjectClass_Operation));

            host.Held.GetData(out int d0, out int d1, out _, out _, out _, out _, out _, out _);
            // ItemRevision sets bit 1 and Operation sets bit 5 of the first word, so word 0 is 2 |
            // 32 = 34 and word 1 is 0.
            Assert.Equal((1 << 1) | (1 << 5), d0);
            Assert.Equal(0, d1);

            // This reads Held back through the host's getter and turns the mask into the two typed
            // members.
            TEDM_ObjectClassSet back = host.GetObjectClassSet();
            Assert.Equal(2, back.Count);
            Assert.Contains(TEDM_ObjectClass.eObjectClass_ItemRevision, back);
            Assert.Contains(TEDM_ObjectClass.eObjectClass_Operation, back);
        }

        /// <summary>
        /// The mask covers 4 font-style members.
        /// </summary>
        static ITransportSet Styles(params TFontStyle[] styles) => new TransportSet(SetHelper<TFontStyle>.GetSetMask(new TFontStyleSet(styles), 4));

        [Fact]
        public void TheSystemFontStyleTheHostReportsReachesTheCaller()
        {
            // Argument index 4 is the style parameter; since Fake returns its argument array as
            // the out arguments, the caller's style changes from Italic to Bold only, so the
            // host's value replaces the caller's set rather than merging with it.
            var client = Fake.Of(typeof(IClient)).On("QuerySystemFont", a => { a[4] = Styles(TFontStyle.fsBold); return null; }).As<IClient>();
            bool useSys = false; string name = "Arial"; int size = 10, color = 0, charset = 0;
            var style = new TFontStyleSet(TFontStyle.fsItalic);
            client.QuerySystemFont(TFontQueryMode.eGetFont, ref useSys, ref name, ref size, ref style, ref color, ref charset);
            Assert.Equal(TFontStyle.fsBold, Assert.Single(style));
        }

        [Fact]
        public void TheCommentThreadFontStyleTheHostReportsReachesTheCaller()
        {
            var prefs = Fake.Of(typeof(IEDMS_CommentsServicePreferences)).On("SchCommentThreadFontDetails",
                a => { a[0] = "Arial"; a[1] = 10; a[2] = Styles(TFontStyle.fsUnderline); return null; }).As<IEDMS_CommentsServicePreferences>();
            prefs.SchCommentThreadFontDetails(out string _, out int _, out TFontStyleSet style);
            Assert.Equal(TFontStyle.fsUnderline, Assert.Single(style));
        }

        [Fact]
        public void EnumSetReadsOnlyTheFirstCountBitsAcrossWords()
        {
            var mask = new GenericSet();
            // Mask words are 32 bits wide, so bit 3 of word 1 is member 32 + 3 = 35.
            mask.Mask[1] = 1 << 3;        // member 35
            mask.Mask[0] = 1 << 2;        // member 2
            // A count of 36 covers members 0 to 35, so both bits are read; a count of 35 stops
            // before member 35, and a null set yields an empty set.
            var set = SetHelper<int>.GetEnumSet(new TransportSet(mask), 36);
            Assert.Equal(new[] { 2, 35 }, set);
            Assert.Equal(new[] { 2 }, SetHelper<int>.GetEnumSet(new TransportSet(mask), 35));
            Assert.Empty(SetHelper<int>.GetEnumSet(null, 36));
        }

        [Fact]
        public void HandleObjectsConvertToNativeWidthAndKeepNegativeIntsSignExtended()
        {
            object boxed = UIntPtrHelper.ToObject((UIntPtr)0x1234);
            // The value is boxed as uint in a 32-bit process and as ulong in a 64-bit process.
            Assert.Equal(IntPtr.Size == 4 ? (object)0x1234u : 0x1234ul, boxed);
            Assert.Equal(0x1234ul, (ulong)UIntPtrHelper.FromObject(boxed));
            // The int -1 is sign-extended, so every bit of the native width is set.
            Assert.Equal(IntPtr.Size == 4 ? uint.MaxValue : ulong.MaxValue, (ulong)UIntPtrHelper.FromObject(-1));
        }
    
        [Fact]
        public void V7LayerIdCarriesTheV6LayerInItsLowByteAndClassifiesThroughIt()
        {
            var solder = new PCB.V7_Layer(PCB.TV6_Layer.eV6_BottomSolder);
            // A layer built from a V6 value keeps that value in its low byte, and both of its V6
            // check fields add up to zero.
            Assert.Equal(PCB.TV6_Layer.eV6_BottomSolder, solder.Data.DEBUGV6LAYER);
            Assert.Equal(0, solder.Data.DEBUGV6LAYERVALIDIFZERO1 + solder.Data.DEBUGV6LAYERVALIDIFZERO2);
            Assert.True(solder.IsBottomSolder() && solder.IsSolderMaskLayer() && solder.IsBottomSideLayer());
            Assert.False(solder.IsSignalLayer() || solder.IsTopSideLayer());

            Assert.True(new PCB.V7_Layer().CreateFromIntegerForSave((int)PCB.TV6_Layer.eV6_MidLayer30).IsMidLayer());
            Assert.True(new PCB.V7_Layer().BottomLayer().IsSignalLayer());

            // The set high-byte bit leaves TopLayer in the low byte, yet the ID no longer counts
            // as a V6 layer, so the checks that classify through the V6 layer fail.
            var v7Only = new PCB.V7_Layer(0x01000000u | (uint)PCB.TV6_Layer.eV6_TopLayer);
            Assert.False(v7Only.IsV6Layer());
            Assert.False(v7Only.IsSignalLayer() || v7Only.IsTopSideLayer());
        }
    }
}
