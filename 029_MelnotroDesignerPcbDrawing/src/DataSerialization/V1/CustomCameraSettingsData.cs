/*
 * Copies custom camera settings field by field between the stored form and the contract type: the
 * look-at point, the rotation quaternion, the up vector, zoom, field of view, screen size and
 * folding rate. ToData and ToObj must list the same members. A member added to only one of them is
 * silently lost on save or load.
 */
using System.Runtime.Serialization;

using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1
{
    /// <summary>
    /// Each member is stored as its own value. Zoom is double while the other coordinates are
    /// float, so changing a type here changes the stored format.
    /// </summary>
    [DataContract]
    class CustomCameraSettingsData
    {
        [DataMember]
        public float LookAtX { get; set; }

        [DataMember]
        public float LookAtY { get; set; }

        [DataMember]
        public float LookAtZ { get; set; }

        /// <summary>
        /// QuatX to QuatW are the four components of one rotation quaternion and are written and
        /// read together.
        /// </summary>
        [DataMember]
        public float QuatX { get; set; }

        [DataMember]
        public float QuatY { get; set; }

        [DataMember]
        public float QuatZ { get; set; }

        [DataMember]
        public float QuatW { get; set; }

        [DataMember]
        public double Zoom { get; set; }

        [DataMember]
        public float UpX { get; set; }

        [DataMember]
        public float UpY { get; set; }

        [DataMember]
        public float UpZ { get; set; }

        [DataMember]
        public float Fov { get; set; }

        [DataMember]
        public int ScreenWidth { get; set; }

        [DataMember]
        public int ScreenHeight { get; set; }

        [DataMember]
        public float FoldingRate { get; set; }
        

        /// <summary>
        /// Straight copy of every member, with no checks. Any value, including zero screen sizes,
        /// passes through unchanged.
        /// </summary>
        public static CustomCameraSettingsData ToData(CustomCameraSettings obj)
        {
            return new CustomCameraSettingsData
            {
                LookAtX = obj.LookAtX,
                LookAtY = obj.LookAtY,
                LookAtZ = obj.LookAtZ,
                QuatX = obj.QuatX,
                QuatY = obj.QuatY,
                QuatZ = obj.QuatZ,
                QuatW = obj.QuatW,
                Zoom = obj.Zoom,
                UpX = obj.UpX,
                UpY = obj.UpY,
                UpZ = obj.UpZ,
                Fov = obj.Fov,
                ScreenWidth = obj.ScreenWidth,
                ScreenHeight = obj.ScreenHeight,
                FoldingRate = obj.FoldingRate
            };
        }

        /// <summary>
        /// The reverse copy of ToData. It builds a new CustomCameraSettings from the stored
        /// members.
        /// </summary>
        public CustomCameraSettings ToObj()
        {
            return new CustomCameraSettings
            {
                LookAtX = this.LookAtX,
                LookAtY = this.LookAtY,
                LookAtZ = this.LookAtZ,
                QuatX = this.QuatX,
                QuatY = this.QuatY,
                QuatZ = this.QuatZ,
                QuatW = this.QuatW,
                Zoom = this.Zoom,
                UpX = this.UpX,
                UpY = this.UpY,
                UpZ = this.UpZ,
                Fov = this.Fov,
                ScreenWidth = this.ScreenWidth,
                ScreenHeight = this.ScreenHeight,
                FoldingRate = this.FoldingRate
            };
        }
    }
}
