/*
 * Holds one component's display options on a board view, keyed by designator and unique id. The
 * options cover visibility, text style and orientation, colors, hatching, the geometry source, the
 * reference marker mode, parameter text insertions and a manual offset, scale and rotation.
 * AllVisibleParameters returns the parameter insertions, plus a designator entry built on the fly
 * when the designator is shown. CopyTo copies every display option. CopyCommonPropertiesTo copies
 * only the options that make sense to share across components.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Geometry;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class ComponentDisplaySettings
    {
        public ComponentDisplaySettings(string designator, string uniqueId)
        {
            Designator = designator;
            UniqueId = uniqueId;
            // Each instance starts with its own empty insertion set; the setter is private, so
            // only the copy methods replace it.
            ParameterInsertions = new ComponentParameterInsertionSet();
        }

        public bool ShowComponent { get; set; }

        public bool ShowDesignator { get; set; }

        public TextOrientation TextOrientation { get; set; }

        public FontStyle FontStyle { get; set; }

        public DesignatorLocation DesignatorLocation { get; set; }

        public Color Color { get; set; }

        public Color DesignatorColor { get; set; }

        public FillStyle HatchingPattern { get; set; }

        public ComponentGeometrySource ComponentGeometrySource { get; set; }

        public ReferenceMarkerDisplayMode ReferenceMarkerDisplayMode { get; set; }

        public ComponentParameterInsertionSet ParameterInsertions { get; private set; }

        public Vector ManualScale { get; set; }

        public Vector ManualOffset { get; set; }

        public double ManualRotation { get; set; }

        /// <summary>
        /// Static limit shared by all instances; this class doesn't enforce it itself.
        /// </summary>
        public static int MaxParamInsertionsCount { get; } = 10;

        public string Designator { get; set; }

        public string UniqueId { get; set; }

        public IEnumerable<ComponentParameterInsertion> AllVisibleParameters
        {
            get
            {
                if (!ShowDesignator)
                {
                    // With the designator hidden, only the insertion set's entries are returned.
                    return ParameterInsertions.AsEnumerable(true);
                }

                // A new designator entry is built on each read from FontStyle, DesignatorLocation
                // and DesignatorColor, and it is appended after the parameter insertions.
                var designatorParameter = new ComponentParameterInsertion
                {
                    Parameter = ComponentParameter.Designator,
                    FontStyle = FontStyle,
                    Location = DesignatorLocation,
                    Color = DesignatorColor
                };

                return ParameterInsertions.AsEnumerable(true).Concat(new[] { designatorParameter });
            }
        }

        public void CopyTo(ComponentDisplaySettings destination)
        {
            // Designator and UniqueId are not copied, so the destination keeps its own identity.
            destination.DesignatorLocation = DesignatorLocation;
            destination.HatchingPattern = HatchingPattern;
            destination.FontStyle = FontStyle;
            destination.ShowComponent = ShowComponent;
            destination.ShowDesignator = ShowDesignator;
            destination.TextOrientation = TextOrientation;
            destination.Color = Color;
            destination.DesignatorColor = DesignatorColor;
            destination.ComponentGeometrySource = ComponentGeometrySource;
            destination.ReferenceMarkerDisplayMode = ReferenceMarkerDisplayMode;
            // The insertion set is cloned so source and destination don't share one set.
            destination.ParameterInsertions = ParameterInsertions.Clone();
            destination.ManualOffset = ManualOffset;
            destination.ManualRotation = ManualRotation;
            destination.ManualScale = ManualScale;
        }

        public void CopyCommonPropertiesTo(ComponentDisplaySettings destination)
        {
            // Visibility flags and the manual offset, rotation and scale are left out, and a
            // Manual designator location becomes CenterFit because no manual placement is carried
            // over.
            destination.DesignatorLocation = DesignatorLocation == DesignatorLocation.Manual ? DesignatorLocation.CenterFit : DesignatorLocation;
            destination.HatchingPattern = HatchingPattern;
            destination.FontStyle = FontStyle;
            destination.TextOrientation = TextOrientation;
            destination.Color = Color;
            destination.DesignatorColor = DesignatorColor;
            destination.ComponentGeometrySource = ComponentGeometrySource;
            destination.ReferenceMarkerDisplayMode = ReferenceMarkerDisplayMode;
            destination.ParameterInsertions = ParameterInsertions.Clone();
        }
    }
}
