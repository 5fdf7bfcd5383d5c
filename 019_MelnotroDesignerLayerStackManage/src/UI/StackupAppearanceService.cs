/*
 * Exported service supplying display details for the layer stack editor. It provides thickness
 * strings in the master stack's display measurement system and a fill colour and relative drawing
 * height for each layer type. It also builds default names for new layers and substacks, numbered
 * one past the highest existing suffix.
 */
using Melnotro.Designer.LayerStackManager.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.Data;
using Melnotro.Designer.LayerStackManager.Interfaces.UI;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Drawing;

namespace Melnotro.Designer.LayerStackManager.UI
{
    [Export(typeof(IStackupAppearanceService))]
    internal class StackupAppearanceService : IStackupAppearanceService
    {
        [Import]
        private IStackCalculationsService stackCalculationsService;

        /// <summary>
        /// The coordinate is converted to a length and formatted with three decimals using the
        /// current culture's separators. The unit is appended with no space.
        /// </summary>
        private string GetThicknessText(int thickness, MeasurementSystem measurementSystem)
        {            
            return QuantitiesUtility.CoordToLength(thickness, measurementSystem).ToString("N3") + QuantitiesUtility.GetLengthUnit(measurementSystem);
        }

        public string GetLayerThicknessText(Layer layer)
        {
            int t = stackCalculationsService.GetLayerThickness(layer);
            return GetThicknessText(t, layer.MasterStack.DisplayMeasurementSystem);
        }

        public string GetStackThicknessText(LayerSubstack stack)
        {
            int t = stackCalculationsService.GetStackThickness(stack);
            return GetThicknessText(t, stack.MasterStack.DisplayMeasurementSystem);
        }

        public Color GetLayerColor(Layer layer)
        {
            // Dielectrics are coloured by subtype, signal and internal plane layers share one
            // colour, and an unlisted layer type throws.
            switch (layer.LayerType)
            {
                case LayerType.Dielectric:
                    switch (((DielectricLayer)layer).DielectricType)
                    {
                        case DielectricType.Core:
                            return ColorTranslator.FromHtml("#F0F06B");
                        case DielectricType.Prepreg:
                            return Color.LightGray;
                        default:
                            return Color.Gray;
                    }
                case LayerType.InternalPlane:
                    return Color.Orange;
                case LayerType.Signal:
                    return Color.Orange;
                case LayerType.SolderMask:
                    return ColorTranslator.FromHtml("#69AD69");
                case LayerType.Overlay:
                    return Color.LightGreen;
                default:
                    throw new Exception();
            }
        }

        /// <summary>
        /// The base name comes from the runtime type: overlay and solder mask names are led by
        /// their Orientation text, and any other unlisted type uses its class name.
        /// </summary>
        public string GetNewLayerName(MasterLayerStack masterStack, Layer layer)
        {
            string name = null;

            if (layer is SignalLayer)
            {
                name = "Signal Layer";
            }
            else if (layer is DielectricLayer)
            {
                name = "Dielectric";
            }
            else if(layer is InternalPlaneLayer)
            {
                name = "Internal Plane";
            }
            else if (layer is OverlayLayer)
            {
                name = ((OverlayLayer)layer).Orientation + " Overlay";
            }
            else if (layer is SolderMaskLayer)
            {
                name = ((SolderMaskLayer)layer).Orientation + " Solder";
            }
            else
            {
                name = layer.GetType().Name;
            }

            // Every layer whose name starts with the base name is checked, and the rest of the
            // name is parsed as an integer. int.TryParse accepts surrounding whitespace, so
            // "Signal Layer 3" yields 3, while names with other trailing text are skipped. With
            // "Signal Layer 1" and "Signal Layer 3" present, the result is "Signal Layer 4"; with
            // neither present, it is "Signal Layer 1".
            int max = 0;            
            foreach (Layer l in masterStack.Layers)
            {                
                if (l.Name.StartsWith(name))
                {
                    string suffix = l.Name.Substring(name.Length, l.Name.Length-name.Length);
                    int suffixNumber;
                    if (int.TryParse(suffix, out suffixNumber))
                    {
                        if (suffixNumber > max)
                        {
                            max = suffixNumber;
                        }
                    }                                        
                }
            }

            max++;
            name += " " + max;

            return name;
        }

        /// <summary>
        /// Uses the same numbering as for layers, with the fixed base "Stack". "Stack 2" and "Stack
        /// 5" give "Stack 6", while a name such as "Stackup" is ignored because its suffix does not
        /// parse.
        /// </summary>
        public string GetNewStackName(MasterLayerStack masterStack, LayerSubstack stack)
        {
            string name = "Stack";
            int max = 0;
            
            foreach (LayerSubstack s in masterStack.Substacks)
            {
                if (s.Name.StartsWith(name))
                {
                    string suffix = s.Name.Substring(name.Length, s.Name.Length - name.Length);
                    int suffixNumber;
                    if (int.TryParse(suffix, out suffixNumber))
                    {
                        if (suffixNumber > max)
                        {
                            max = suffixNumber;
                        }
                    }
                }
            }

            max++;
            name += " " + max;

            return name;
        }

        /// <summary>
        /// Returns relative heights for drawing, not real thicknesses. Cores, dielectrics of type
        /// None, signal layers and plane layers get 0.5; other dielectrics, solder masks and
        /// overlays get 0.2; an unlisted type throws.
        /// </summary>
        public double GetLayerDisplayThickness(Layer layer)
        {
            switch(layer.LayerType)
            {
                case LayerType.Dielectric:
                    DielectricLayer dl = (DielectricLayer)layer;
                    if (dl.DielectricType==DielectricType.Core || dl.DielectricType==DielectricType.None)
                    {
                        return 0.5;
                    }
                    else
                    {
                        return 0.2;
                    }
                case LayerType.InternalPlane:
                    return 0.5;
                case LayerType.Signal:
                    return 0.5;
                case LayerType.SolderMask:
                    return 0.2;
                case LayerType.Overlay:
                    return 0.2;
                default:
                    throw new Exception();
            }
        }
    }
}
