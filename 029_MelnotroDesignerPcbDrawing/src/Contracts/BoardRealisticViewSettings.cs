using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// How a realistic (3D) board view is taken from the host: side or custom camera, the host view
    /// configuration, variant, 3D or 2D, and the bitmap's resolution and width.
    /// </summary>
    public class BoardRealisticViewSettings : INotifyPropertyChanged
    {
        private BoardRealisticViewSide viewSide;
        private CustomCameraSettings? cameraSettings;
        private Tuple<string, string> viewConfiguration;
        private string variant;
        private bool is3D;
        private int resolution;
        private int width;

        public event PropertyChangedEventHandler PropertyChanged;

        public BoardRealisticViewSide ViewSide { get => viewSide; set => Set(ref viewSide, value); }
        public CustomCameraSettings? CameraSettings { get => cameraSettings; set => Set(ref cameraSettings, value); }

        /// <summary>
        /// The host's view configuration: its type and data.
        /// </summary>
        public Tuple<string, string> ViewConfiguration { get => viewConfiguration; set => Set(ref viewConfiguration, value); }

        public string Variant { get => variant; set => Set(ref variant, value); }
        public bool Is3D { get => is3D; set => Set(ref is3D, value); }

        /// <summary>
        /// Pixels per inch of the bitmap.
        /// </summary>
        public int Resolution { get => resolution; set => Set(ref resolution, value); }

        /// <summary>
        /// Bitmap width in pixels.
        /// </summary>
        public int Width { get => width; set => Set(ref width, value); }

        public BoardRealisticViewSettings Clone()
        {
            var clone = (BoardRealisticViewSettings)MemberwiseClone();
            clone.PropertyChanged = null;
            return clone;
        }

        private void Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<T>.Default.Equals(field, value))
            {
                return;
            }

            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
