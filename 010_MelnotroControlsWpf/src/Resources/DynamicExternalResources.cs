/*
 * Supplies brushes, colors, shapes and images from a ResourceDictionary that is assigned at
 * runtime to ExternalResources. Each public property reads a Lazy<string> field. On first use,
 * that field calls FindSource, which finds the resource by key and turns it into XAML text with
 * XamlWriter. The getter then hands the text to InstantiateSource, which parses it with XamlReader
 * into a new object of the property's type. The text is cached once per key, but a new object is
 * built on every get. ExternalResources must be assigned before any property is first read,
 * because each Lazy keeps whatever its first lookup produced.
 */
namespace Melnotro.Controls.Wpf.Resources
{
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media;
    using System.Windows.Markup;
    using System.Windows.Shapes;

    /// <summary>
    /// Holds no instance state. The only shared state is ExternalResources and the static Lazy
    /// fields, and every property depends on both.
    /// </summary>
    public static class DynamicExternalResources
    {
        /// <summary>
        /// FindSource searches this dictionary. Assigning it after a property has been read does
        /// not change that property, because its Lazy already holds the text, the null or the
        /// exception from the first read. If it is null at that first read, the property returns
        /// null, or a zero Color, for the rest of the process.
        /// </summary>
        public static ResourceDictionary ExternalResources { get; set; }

        /// <summary>
        /// ImageBrush1 to ImageBrush8 use the keys "ImageBrush1Key" to "ImageBrush8Key". Each get
        /// parses a new SolidColorBrush, so if one caller changes its brush, no other caller's
        /// brush changes.
        /// </summary>
        public static SolidColorBrush ImageBrush1
        {
            // Reading .Value runs FindSource only the first time. Later reads return the stored
            // XAML text, or rethrow the KeyNotFoundException stored from a failed first lookup.
            get { return InstantiateSource<SolidColorBrush>(ImageBrush1Source.Value); }
        }

        public static SolidColorBrush ImageBrush2
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush2Source.Value); }
        }

        public static SolidColorBrush ImageBrush3
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush3Source.Value); }
        }

        public static SolidColorBrush ImageBrush4
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush4Source.Value); }
        }

        public static SolidColorBrush ImageBrush5
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush5Source.Value); }
        }

        public static SolidColorBrush ImageBrush6
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush6Source.Value); }
        }

        public static SolidColorBrush ImageBrush7
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush7Source.Value); }
        }

        public static SolidColorBrush ImageBrush8
        {
            get { return InstantiateSource<SolidColorBrush>(ImageBrush8Source.Value); }
        }

        /// <summary>
        /// ImageColor1 to ImageColor8 look up "ImageColor1" to "ImageColor8", with no "Key" suffix.
        /// A dictionary entry keyed "ImageColor1Key" would not be found. Color is a struct, so a
        /// null source gives default(Color), with all channels zero, rather than null.
        /// </summary>
        public static Color ImageColor1
        {
            // The cast unboxes the parsed object, so it succeeds only when XamlReader returns a
            // boxed Color. A brush or any other type under this key throws InvalidCastException
            // here.
            get { return InstantiateSource<Color>(ImageColor1Source.Value); }
        }

        public static Color ImageColor2
        {
            get { return InstantiateSource<Color>(ImageColor2Source.Value); }
        }

        public static Color ImageColor3
        {
            get { return InstantiateSource<Color>(ImageColor3Source.Value); }
        }

        public static Color ImageColor4
        {
            get { return InstantiateSource<Color>(ImageColor4Source.Value); }
        }

        public static Color ImageColor5
        {
            get { return InstantiateSource<Color>(ImageColor5Source.Value); }
        }

        public static Color ImageColor6
        {
            get { return InstantiateSource<Color>(ImageColor6Source.Value); }
        }

        public static Color ImageColor7
        {
            get { return InstantiateSource<Color>(ImageColor7Source.Value); }
        }

        public static Color ImageColor8
        {
            get { return InstantiateSource<Color>(ImageColor8Source.Value); }
        }

        /// <summary>
        /// Path is a UIElement. WPF rejects adding an element that already has a parent, so a new
        /// Path on each get lets each caller put its own copy into its own tree.
        /// </summary>
        public static Path ImageIconPcb
        {
            get { return InstantiateSource<Path>(ImageIconPcbSource.Value); }
        }

        /// <summary>
        /// A DrawingImage is an ImageSource rather than an element. It is still parsed anew on each
        /// read, so every caller gets a separate instance.
        /// </summary>
        public static DrawingImage A365Image
        {
            get { return InstantiateSource<DrawingImage>(A365ImageSource.Value); }
        }

        /// <summary>
        /// The four arrow Canvases are built on each access. Reading a property in a loop costs one
        /// XamlReader.Parse per read. Keeping one returned Canvas avoids that, but only one parent
        /// can hold it.
        /// </summary>
        public static Canvas ImageArrowBottom
        {
            get { return InstantiateSource<Canvas>(ImageArrowBottomSource.Value); }
        }

        public static Canvas ImageArrowLeft
        {
            get { return InstantiateSource<Canvas>(ImageArrowLeftSource.Value); }
        }

        public static Canvas ImageArrowRight
        {
            get { return InstantiateSource<Canvas>(ImageArrowRightSource.Value); }
        }

        public static Canvas ImageArrowTop
        {
            get { return InstantiateSource<Canvas>(ImageArrowTopSource.Value); }
        }

        /// <summary>
        /// Looks up "AfsServerCustomImageKey". If that key is absent from ExternalResources, the
        /// first read throws, and so does every later read.
        /// </summary>
        public static DrawingImage AfsServerCustomImage
        {
            get { return InstantiateSource<DrawingImage>(AfsServerCustomImageSource.Value); }
        }

        public static DrawingImage AfsServerImage
        {
            get { return InstantiateSource<DrawingImage>(AfsServerImageSource.Value); }
        }

        /// <summary>
        /// The clipboard copy and paste images are separate keys. Each can be missing or present on
        /// its own, and a missing one fails only its own property.
        /// </summary>
        public static DrawingImage ClipboardCopyImage
        {
            get { return InstantiateSource<DrawingImage>(ClipboardCopyImageSource.Value); }
        }

        public static DrawingImage ClipboardPasteImage
        {
            get { return InstantiateSource<DrawingImage>(ClipboardPasteImageSource.Value); }
        }

        public static DrawingImage CloudProjectsImage
        {
            get { return InstantiateSource<DrawingImage>(CloudProjectsImageSource.Value); }
        }

        /// <summary>
        /// The three filter-control brushes resolve to the keys
        /// "FilterControlClauseOperationBrushKey", "FilterControlFirstOperandBrushKey" and
        /// "FilterControlGroupTypeBrushKey". Each get returns an unshared SolidColorBrush.
        /// </summary>
        public static SolidColorBrush FilterControlClauseOperationBrush
        {
            get { return InstantiateSource<SolidColorBrush>(FilterControlClauseOperationBrushSource.Value); }
        }

        public static SolidColorBrush FilterControlFirstOperandBrush
        {
            get { return InstantiateSource<SolidColorBrush>(FilterControlFirstOperandBrushSource.Value); }
        }

        public static SolidColorBrush FilterControlGroupTypeBrush
        {
            get { return InstantiateSource<SolidColorBrush>(FilterControlGroupTypeBrushSource.Value); }
        }

        /// <summary>
        /// These are DrawingBrushes, not DrawingImages. The dictionary entry must serialize to a
        /// DrawingBrush, or the cast in InstantiateSource throws.
        /// </summary>
        public static DrawingBrush FpgaPinMapperArrowLeftImage
        {
            get { return InstantiateSource<DrawingBrush>(FpgaPinMapperArrowLeftImageSource.Value); }
        }

        public static DrawingBrush FpgaPinMapperArrowRightImage
        {
            get { return InstantiateSource<DrawingBrush>(FpgaPinMapperArrowRightImageSource.Value); }
        }

        /// <summary>
        /// Typed as Path, like the ImageIcon properties. A Canvas stored under its key would fail
        /// the cast even though both are elements.
        /// </summary>
        public static Path InteractiveRoutingImageCornerLink
        {
            get { return InstantiateSource<Path>(InteractiveRoutingImageCornerLinkSource.Value); }
        }

        /// <summary>
        /// The four active-route Canvases differ only in key. Each one's lookup, caching and
        /// failure are independent of the others.
        /// </summary>
        public static Canvas PcbActiveRouteDiffPairArcImage
        {
            get { return InstantiateSource<Canvas>(PcbActiveRouteDiffPairArcImageSource.Value); }
        }

        public static Canvas PcbActiveRouteDiffPairLineImage
        {
            get { return InstantiateSource<Canvas>(PcbActiveRouteDiffPairLineImageSource.Value); }
        }

        public static Canvas PcbActiveRouteSingleEndedArcImage
        {
            get { return InstantiateSource<Canvas>(PcbActiveRouteSingleEndedArcImageSource.Value); }
        }

        public static Canvas PcbActiveRouteSingleEndedLineImage
        {
            get { return InstantiateSource<Canvas>(PcbActiveRouteSingleEndedLineImageSource.Value); }
        }

        /// <summary>
        /// The "Main" images for arc, diff pair routing, embedded board array, fill and interactive
        /// routing follow the same per-get parse. Each read yields a parentless Canvas.
        /// </summary>
        public static Canvas PcbArcMainImage
        {
            get { return InstantiateSource<Canvas>(PcbArcMainImageSource.Value); }
        }

        public static Canvas PcbDiffPairRoutingMainImage
        {
            get { return InstantiateSource<Canvas>(PcbDiffPairRoutingMainImageSource.Value); }
        }

        public static Canvas PcbEmbeddedBoardArrayMainImage
        {
            get { return InstantiateSource<Canvas>(PcbEmbeddedBoardArrayMainImageSource.Value); }
        }

        public static Canvas PcbFillMainImage
        {
            get { return InstantiateSource<Canvas>(PcbFillMainImageSource.Value); }
        }

        public static Canvas PcbInteractiveRoutingMainImage
        {
            get { return InstantiateSource<Canvas>(PcbInteractiveRoutingMainImageSource.Value); }
        }

        /// <summary>
        /// The property name and its key "PcbNetTuninDiffPairgWithArcImageKey" keep this exact
        /// spelling. A dictionary entry spelled any other way is not matched.
        /// </summary>
        public static Canvas PcbNetTuninDiffPairgWithArcImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuninDiffPairgWithArcImageSource.Value); }
        }

        public static Canvas PcbNetTuningDiffPairWithLinesImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuningDiffPairWithLinesImageSource.Value); }
        }

        public static Canvas PcbNetTuningDiffPairWithRoundedImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuningDiffPairWithRoundedImageSource.Value); }
        }

        /// <summary>
        /// The three single-ended net tuning images pair with the three diff-pair ones above. All
        /// six are Canvases looked up under separate keys.
        /// </summary>
        public static Canvas PcbNetTuningWithArcImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuningWithArcImageSource.Value); }
        }

        public static Canvas PcbNetTuningWithLinesImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuningWithLinesImageSource.Value); }
        }

        public static Canvas PcbNetTuningWithRoundedImage
        {
            get { return InstantiateSource<Canvas>(PcbNetTuningWithRoundedImageSource.Value); }
        }

        public static Canvas PcbObjectFromFileImage
        {
            get { return InstantiateSource<Canvas>(PcbObjectFromFileImageSource.Value); }
        }

        /// <summary>
        /// Both polygon pour images are typed Border, unlike the Canvas images around them. The
        /// entry under "PcbPolygonPourHatchedImageKey" or "PcbPolygonPourOutlinedImageKey" must
        /// therefore parse to a Border.
        /// </summary>
        public static Border PcbPolygonPourHatchedImage
        {
            get { return InstantiateSource<Border>(PcbPolygonPourHatchedImageSource.Value); }
        }

        public static Border PcbPolygonPourOutlinedImage
        {
            get { return InstantiateSource<Border>(PcbPolygonPourOutlinedImageSource.Value); }
        }

        public static Canvas PcbShieldingImage
        {
            get { return InstantiateSource<Canvas>(PcbShieldingImageSource.Value); }
        }

        /// <summary>
        /// Matched against the key "PcbStichingImageKey" with exactly this spelling.
        /// </summary>
        public static Canvas PcbStichingImage
        {
            get { return InstantiateSource<Canvas>(PcbStichingImageSource.Value); }
        }

        public static Canvas PcbTrackMainImage
        {
            get { return InstantiateSource<Canvas>(PcbTrackMainImageSource.Value); }
        }

        public static Canvas SchArcImage
        {
            get { return InstantiateSource<Canvas>(SchArcImageSource.Value); }
        }

        /// <summary>
        /// Matched against "SchElipseImageKey" with exactly this spelling, which differs from
        /// "SchEllipticalArcImageKey" below.
        /// </summary>
        public static Canvas SchElipseImage
        {
            get { return InstantiateSource<Canvas>(SchElipseImageSource.Value); }
        }

        public static Canvas SchEllipticalArcImage
        {
            get { return InstantiateSource<Canvas>(SchEllipticalArcImageSource.Value); }
        }

        public static Canvas SchHarnessConnectorImage
        {
            get { return InstantiateSource<Canvas>(SchHarnessConnectorImageSource.Value); }
        }

        public static Canvas SchPinImage
        {
            get { return InstantiateSource<Canvas>(SchPinImageSource.Value); }
        }

        public static Canvas SchPolylineImage
        {
            get { return InstantiateSource<Canvas>(SchPolylineImageSource.Value); }
        }

        public static Canvas SchPortImage
        {
            get { return InstantiateSource<Canvas>(SchPortImageSource.Value); }
        }

        /// <summary>
        /// The eleven power port Canvases, plain and Gost variants, each have their own key.
        /// Reading one never triggers lookups for the others.
        /// </summary>
        public static Canvas SchPowerPortImageArrow
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageArrowSource.Value); }
        }

        public static Canvas SchPowerPortImageBar
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageBarSource.Value); }
        }

        public static Canvas SchPowerPortImageCircle
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageCircleSource.Value); }
        }

        public static Canvas SchPowerPortImageEarth
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageEarthSource.Value); }
        }

        public static Canvas SchPowerPortImageGostArrow
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageGostArrowSource.Value); }
        }

        public static Canvas SchPowerPortImageGostBar
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageGostBarSource.Value); }
        }

        public static Canvas SchPowerPortImageGostEarth
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageGostEarthSource.Value); }
        }

        public static Canvas SchPowerPortImageGostPowerGround
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageGostPowerGroundSource.Value); }
        }

        public static Canvas SchPowerPortImagePowerGround
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImagePowerGroundSource.Value); }
        }

        public static Canvas SchPowerPortImageSignalGround
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageSignalGroundSource.Value); }
        }

        public static Canvas SchPowerPortImageWave
        {
            get { return InstantiateSource<Canvas>(SchPowerPortImageWaveSource.Value); }
        }

        /// <summary>
        /// ImageIconProject, ImageIconSystem and ImageIconUser, like ImageIconPcb, return new Path
        /// elements. Each can be given a parent once.
        /// </summary>
        public static Path ImageIconProject
        {
            get { return InstantiateSource<Path>(ImageIconProjectSource.Value); }
        }

        /// <summary>
        /// The Server images are DrawingImages looked up under "Server...ImageKey" keys. A missing
        /// key fails only the property that reads it.
        /// </summary>
        public static DrawingImage ServerComponentFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerComponentFolderImageSource.Value); }
        }

        public static DrawingImage ServerComponentImage
        {
            get { return InstantiateSource<DrawingImage>(ServerComponentImageSource.Value); }
        }

        public static DrawingImage ServerComponentTemplateFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerComponentTemplateFolderImageSource.Value); }
        }

        public static DrawingImage ServerComponentTemplateImage
        {
            get { return InstantiateSource<DrawingImage>(ServerComponentTemplateImageSource.Value); }
        }

        public static DrawingImage ServerComponentTypeImage
        {
            get { return InstantiateSource<DrawingImage>(ServerComponentTypeImageSource.Value); }
        }

        public static DrawingImage ServerDatasheetFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerDatasheetFolderImageSource.Value); }
        }

        public static DrawingImage ServerDatasheetImage
        {
            get { return InstantiateSource<DrawingImage>(ServerDatasheetImageSource.Value); }
        }

        public static DrawingImage ServerFootprintFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerFootprintFolderImageSource.Value); }
        }

        public static DrawingImage ServerFootprintImage
        {
            get { return InstantiateSource<DrawingImage>(ServerFootprintImageSource.Value); }
        }

        public static DrawingImage ServerGenericFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerGenericFolderImageSource.Value); }
        }

        public static DrawingImage ServerSimulationFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerSimulationFolderImageSource.Value); }
        }

        public static DrawingImage ServerSimulationImage
        {
            get { return InstantiateSource<DrawingImage>(ServerSimulationImageSource.Value); }
        }

        public static DrawingImage ServerSymbolFolderImage
        {
            get { return InstantiateSource<DrawingImage>(ServerSymbolFolderImageSource.Value); }
        }

        public static DrawingImage ServerSymbolImage
        {
            get { return InstantiateSource<DrawingImage>(ServerSymbolImageSource.Value); }
        }

        /// <summary>
        /// Looks up "ShareSnapshotIconKey". Its field is the last one declared, but declaration
        /// order does not affect when the lookup runs.
        /// </summary>
        public static DrawingImage ShareSnapshotIcon
        {
            get { return InstantiateSource<DrawingImage>(ShareSnapshotIconSource.Value); }
        }

        public static Path ImageIconSystem
        {
            get { return InstantiateSource<Path>(ImageIconSystemSource.Value); }
        }

        public static Path ImageIconUser
        {
            get { return InstantiateSource<Path>(ImageIconUserSource.Value); }
        }

        /// <summary>
        /// The four message brushes use keys with no "Key" suffix, such as "ImageMessageError". An
        /// entry keyed "ImageMessageErrorKey" is not found.
        /// </summary>
        public static DrawingBrush ImageMessageConfirmation
        {
            get { return InstantiateSource<DrawingBrush>(ImageMessageConfirmationSource.Value); }
        }

        public static DrawingBrush ImageMessageError
        {
            get { return InstantiateSource<DrawingBrush>(ImageMessageErrorSource.Value); }
        }

        public static DrawingBrush ImageMessageInformation
        {
            get { return InstantiateSource<DrawingBrush>(ImageMessageInformationSource.Value); }
        }

        public static DrawingBrush ImageMessageWarning
        {
            get { return InstantiateSource<DrawingBrush>(ImageMessageWarningSource.Value); }
        }

        /// <summary>
        /// Returns the XAML text of the first entry whose key matches resourceKey, either as a
        /// plain string or as a ComponentResourceKey whose ResourceId text equals it. Returns null
        /// only when ExternalResources is null. It is called only from the Lazy factories, so it
        /// runs at most once per key.
        /// </summary>
        private static string FindSource(string resourceKey)
        {
            // A missing dictionary yields null rather than an exception. InstantiateSource then
            // turns that null into default(T).
            if (ExternalResources == null)
            {
                return null;
            }

            object source = null;
            // A linear scan over the dictionary's keys. Lookup cost grows with the dictionary's
            // size, but it is paid once per key thanks to the Lazy fields.
            foreach (var key in ExternalResources.Keys)
            {
                // The null-conditionals give null for a key that is not a ComponentResourceKey, or
                // that has a null ResourceId, and null never equals the non-null keys passed in.
                // For example, ComponentResourceKey(someType, "SchPinImageKey") matches
                // "SchPinImageKey" whatever type it names.
                if ((key as ComponentResourceKey)?.ResourceId?.ToString() == resourceKey)
                {
                    // The break keeps the first match in enumeration order. If a
                    // ComponentResourceKey and a plain string key both match, whichever the
                    // dictionary enumerates first wins.
                    source = ExternalResources[key];
                    break;
                }

                // For a non-string key, the "as" cast gives null, so this test is false. For
                // string keys, == is an ordinal, case-sensitive comparison, so "schpinimagekey"
                // does not match "SchPinImageKey".
                if (key as string == resourceKey)
                {
                    source = ExternalResources[key];
                    break;
                }
            }

            // Covers both an absent key and a key whose stored value is null. Both are reported
            // the same way.
            if (source == null)
            {
                // This throws inside the Lazy factory, so Lazy caches the exception. Every later
                // read of the same property rethrows it without searching again, even after
                // ExternalResources changes.
                throw new KeyNotFoundException($"Cannot find external resource '{resourceKey}'");
            }

            // Captures the resource's state at the first lookup as text. Later changes to that
            // dictionary object do not reach the cached string, and each get rebuilds from this
            // snapshot.
            return XamlWriter.Save(source);
        }

        /// <summary>
        /// Turns cached XAML text into a new object. Null or empty text gives default(T): null for
        /// the brush, image and element types, and a zero Color for Color.
        /// </summary>
        private static T InstantiateSource<T>(string source)
        {
            if (string.IsNullOrEmpty(source))
            {
                return default;
            }

            // Parse builds a new object tree on every call. The cast throws InvalidCastException
            // when the parsed root is not a T. A parse failure propagates to the getter, and
            // because it happens outside the Lazy, it is not cached.
            return (T)XamlReader.Parse(source);
        }

        /// <summary>
        /// Each field is built with only a factory, so Lazy uses its default thread-safe mode.
        /// FindSource runs at most once per field even with concurrent readers, and a thrown
        /// exception is cached. Creating the fields does not touch ExternalResources; only the
        /// first .Value does.
        /// </summary>
        private static Lazy<string> A365ImageSource = new(() => FindSource("A365ImageKey"));
        private static Lazy<string> AfsServerCustomImageSource = new(() => FindSource("AfsServerCustomImageKey"));
        private static Lazy<string> AfsServerImageSource = new(() => FindSource("AfsServerImageKey"));
        private static Lazy<string> ClipboardCopyImageSource = new(() => FindSource("ClipboardCopyImageKey"));
        private static Lazy<string> ClipboardPasteImageSource = new(() => FindSource("ClipboardPasteImageKey"));
        private static Lazy<string> CloudProjectsImageSource = new(() => FindSource("CloudProjectsImageKey"));
        private static Lazy<string> FilterControlClauseOperationBrushSource = new(() => FindSource("FilterControlClauseOperationBrushKey"));
        private static Lazy<string> FilterControlFirstOperandBrushSource = new(() => FindSource("FilterControlFirstOperandBrushKey"));
        private static Lazy<string> FilterControlGroupTypeBrushSource = new(() => FindSource("FilterControlGroupTypeBrushKey"));
        private static Lazy<string> FpgaPinMapperArrowLeftImageSource = new(() => FindSource("FpgaPinMapperArrowLeftImageKey"));
        private static Lazy<string> FpgaPinMapperArrowRightImageSource = new(() => FindSource("FpgaPinMapperArrowRightImageKey"));
        private static Lazy<string> ImageArrowBottomSource = new(() => FindSource("ImageArrowBottomKey"));
        private static Lazy<string> ImageArrowLeftSource = new(() => FindSource("ImageArrowLeftKey"));
        private static Lazy<string> ImageArrowRightSource = new(() => FindSource("ImageArrowRightKey"));
        private static Lazy<string> ImageArrowTopSource = new(() => FindSource("ImageArrowTopKey"));
        /// <summary>
        /// The eight brush keys end in "Key", while the color keys that follow do not. Each string
        /// must equal the dictionary key exactly.
        /// </summary>
        private static Lazy<string> ImageBrush1Source = new(() => FindSource("ImageBrush1Key"));
        private static Lazy<string> ImageBrush2Source = new(() => FindSource("ImageBrush2Key"));
        private static Lazy<string> ImageBrush3Source = new(() => FindSource("ImageBrush3Key"));
        private static Lazy<string> ImageBrush4Source = new(() => FindSource("ImageBrush4Key"));
        private static Lazy<string> ImageBrush5Source = new(() => FindSource("ImageBrush5Key"));
        private static Lazy<string> ImageBrush6Source = new(() => FindSource("ImageBrush6Key"));
        private static Lazy<string> ImageBrush7Source = new(() => FindSource("ImageBrush7Key"));
        private static Lazy<string> ImageBrush8Source = new(() => FindSource("ImageBrush8Key"));
        /// <summary>
        /// The color keys are the bare names "ImageColor1" to "ImageColor8".
        /// </summary>
        private static Lazy<string> ImageColor1Source = new(() => FindSource("ImageColor1"));
        private static Lazy<string> ImageColor2Source = new(() => FindSource("ImageColor2"));
        private static Lazy<string> ImageColor3Source = new(() => FindSource("ImageColor3"));
        private static Lazy<string> ImageColor4Source = new(() => FindSource("ImageColor4"));
        private static Lazy<string> ImageColor5Source = new(() => FindSource("ImageColor5"));
        private static Lazy<string> ImageColor6Source = new(() => FindSource("ImageColor6"));
        private static Lazy<string> ImageColor7Source = new(() => FindSource("ImageColor7"));
        private static Lazy<string> ImageColor8Source = new(() => FindSource("ImageColor8"));
        private static Lazy<string> ImageIconPcbSource = new(() => FindSource("ImageIconPcbKey"));
        private static Lazy<string> ImageIconProjectSource = new(() => FindSource("ImageIconProjectKey"));
        private static Lazy<string> ImageIconSystemSource = new(() => FindSource("ImageIconSystemKey"));
        private static Lazy<string> ImageIconUserSource = new(() => FindSource("ImageIconUserKey"));
        /// <summary>
        /// The message image keys, like the color keys, have no "Key" suffix.
        /// </summary>
        private static Lazy<string> ImageMessageConfirmationSource = new(() => FindSource("ImageMessageConfirmation"));
        private static Lazy<string> ImageMessageErrorSource = new(() => FindSource("ImageMessageError"));
        private static Lazy<string> ImageMessageInformationSource = new(() => FindSource("ImageMessageInformation"));
        private static Lazy<string> ImageMessageWarningSource = new(() => FindSource("ImageMessageWarning"));
        private static Lazy<string> InteractiveRoutingImageCornerLinkSource = new(() => FindSource("InteractiveRoutingImageCornerLinkKey"));
        private static Lazy<string> PcbActiveRouteDiffPairArcImageSource = new(() => FindSource("PcbActiveRouteDiffPairArcImageKey"));
        private static Lazy<string> PcbActiveRouteDiffPairLineImageSource = new(() => FindSource("PcbActiveRouteDiffPairLineImageKey"));
        private static Lazy<string> PcbActiveRouteSingleEndedArcImageSource = new(() => FindSource("PcbActiveRouteSingleEndedArcImageKey"));
        private static Lazy<string> PcbActiveRouteSingleEndedLineImageSource = new(() => FindSource("PcbActiveRouteSingleEndedLineImageKey"));
        private static Lazy<string> PcbArcMainImageSource = new(() => FindSource("PcbArcMainImageKey"));
        private static Lazy<string> PcbDiffPairRoutingMainImageSource = new(() => FindSource("PcbDiffPairRoutingMainImageKey"));
        private static Lazy<string> PcbEmbeddedBoardArrayMainImageSource = new(() => FindSource("PcbEmbeddedBoardArrayMainImageKey"));
        private static Lazy<string> PcbFillMainImageSource = new(() => FindSource("PcbFillMainImageKey"));
        private static Lazy<string> PcbInteractiveRoutingMainImageSource = new(() => FindSource("PcbInteractiveRoutingMainImageKey"));
        /// <summary>
        /// The odd spelling in this key must match the dictionary exactly, just as the property
        /// name carries it.
        /// </summary>
        private static Lazy<string> PcbNetTuninDiffPairgWithArcImageSource = new(() => FindSource("PcbNetTuninDiffPairgWithArcImageKey"));
        private static Lazy<string> PcbNetTuningDiffPairWithLinesImageSource = new(() => FindSource("PcbNetTuningDiffPairWithLinesImageKey"));
        private static Lazy<string> PcbNetTuningDiffPairWithRoundedImageSource = new(() => FindSource("PcbNetTuningDiffPairWithRoundedImageKey"));
        private static Lazy<string> PcbNetTuningWithArcImageSource = new(() => FindSource("PcbNetTuningWithArcImageKey"));
        private static Lazy<string> PcbNetTuningWithLinesImageSource = new(() => FindSource("PcbNetTuningWithLinesImageKey"));
        private static Lazy<string> PcbNetTuningWithRoundedImageSource = new(() => FindSource("PcbNetTuningWithRoundedImageKey"));
        private static Lazy<string> PcbObjectFromFileImageSource = new(() => FindSource("PcbObjectFromFileImageKey"));
        private static Lazy<string> PcbPolygonPourHatchedImageSource = new(() => FindSource("PcbPolygonPourHatchedImageKey"));
        private static Lazy<string> PcbPolygonPourOutlinedImageSource = new(() => FindSource("PcbPolygonPourOutlinedImageKey"));
        private static Lazy<string> PcbShieldingImageSource = new(() => FindSource("PcbShieldingImageKey"));
        /// <summary>
        /// The key keeps the spelling "Stiching".
        /// </summary>
        private static Lazy<string> PcbStichingImageSource = new(() => FindSource("PcbStichingImageKey"));
        private static Lazy<string> PcbTrackMainImageSource = new(() => FindSource("PcbTrackMainImageKey"));
        private static Lazy<string> SchArcImageSource = new(() => FindSource("SchArcImageKey"));
        /// <summary>
        /// The key keeps the spelling "Elipse".
        /// </summary>
        private static Lazy<string> SchElipseImageSource = new(() => FindSource("SchElipseImageKey"));
        private static Lazy<string> SchEllipticalArcImageSource = new(() => FindSource("SchEllipticalArcImageKey"));
        private static Lazy<string> SchHarnessConnectorImageSource = new(() => FindSource("SchHarnessConnectorImageKey"));
        private static Lazy<string> SchPinImageSource = new(() => FindSource("SchPinImageKey"));
        private static Lazy<string> SchPolylineImageSource = new(() => FindSource("SchPolylineImageKey"));
        private static Lazy<string> SchPortImageSource = new(() => FindSource("SchPortImageKey"));
        private static Lazy<string> SchPowerPortImageArrowSource = new(() => FindSource("SchPowerPortImageArrowKey"));
        private static Lazy<string> SchPowerPortImageBarSource = new(() => FindSource("SchPowerPortImageBarKey"));
        private static Lazy<string> SchPowerPortImageCircleSource = new(() => FindSource("SchPowerPortImageCircleKey"));
        private static Lazy<string> SchPowerPortImageEarthSource = new(() => FindSource("SchPowerPortImageEarthKey"));
        private static Lazy<string> SchPowerPortImageGostArrowSource = new(() => FindSource("SchPowerPortImageGostArrowKey"));
        private static Lazy<string> SchPowerPortImageGostBarSource = new(() => FindSource("SchPowerPortImageGostBarKey"));
        private static Lazy<string> SchPowerPortImageGostEarthSource = new(() => FindSource("SchPowerPortImageGostEarthKey"));
        private static Lazy<string> SchPowerPortImageGostPowerGroundSource = new(() => FindSource("SchPowerPortImageGostPowerGroundKey"));
        private static Lazy<string> SchPowerPortImagePowerGroundSource = new(() => FindSource("SchPowerPortImagePowerGroundKey"));
        private static Lazy<string> SchPowerPortImageSignalGroundSource = new(() => FindSource("SchPowerPortImageSignalGroundKey"));
        /// <summary>
        /// A field exists for every public property. Each factory captures one literal key and
        /// nothing else, so the fields do not depend on each other.
        /// </summary>
        private static Lazy<string> SchPowerPortImageWaveSource = new(() => FindSource("SchPowerPortImageWaveKey"));
        private static Lazy<string> ServerComponentFolderImageSource = new(() => FindSource("ServerComponentFolderImageKey"));
        private static Lazy<string> ServerComponentImageSource = new(() => FindSource("ServerComponentImageKey"));
        private static Lazy<string> ServerComponentTemplateFolderImageSource = new(() => FindSource("ServerComponentTemplateFolderImageKey"));
        private static Lazy<string> ServerComponentTemplateImageSource = new(() => FindSource("ServerComponentTemplateImageKey"));
        private static Lazy<string> ServerComponentTypeImageSource = new(() => FindSource("ServerComponentTypeImageKey"));
        private static Lazy<string> ServerDatasheetFolderImageSource = new(() => FindSource("ServerDatasheetFolderImageKey"));
        private static Lazy<string> ServerDatasheetImageSource = new(() => FindSource("ServerDatasheetImageKey"));
        private static Lazy<string> ServerFootprintFolderImageSource = new(() => FindSource("ServerFootprintFolderImageKey"));
        private static Lazy<string> ServerFootprintImageSource = new(() => FindSource("ServerFootprintImageKey"));
        private static Lazy<string> ServerGenericFolderImageSource = new(() => FindSource("ServerGenericFolderImageKey"));
        private static Lazy<string> ServerSimulationFolderImageSource = new(() => FindSource("ServerSimulationFolderImageKey"));
        private static Lazy<string> ServerSimulationImageSource = new(() => FindSource("ServerSimulationImageKey"));
        private static Lazy<string> ServerSymbolFolderImageSource = new(() => FindSource("ServerSymbolFolderImageKey"));
        private static Lazy<string> ServerSymbolImageSource = new(() => FindSource("ServerSymbolImageKey"));
        private static Lazy<string> ShareSnapshotIconSource = new(() => FindSource("ShareSnapshotIconKey"));
    }
}
