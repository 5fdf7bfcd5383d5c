using System;
using System.CodeDom.Compiler;
using System.Linq;
using System.Xml.Serialization;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    public class BoardObjectUnique : BoardObject
    {
        public String OriginalDesignator
        {
            get;
            set;
        }

        public String UniqueID
        {
            get;
            set;
        }

        /// <summary>
        /// The key the object is kept under on the MCAD side: its unique id when it has one, else its designator
        /// (027's hole metadata looks holes up the same way).
        /// </summary>
        public String UniqueKey => string.IsNullOrEmpty(UniqueID) ? Designator : UniqueID;

        public override BoardObjectType ObjectType
        {
            get
            {
                return BoardObjectType.Hole;
            }
        }

        /// <summary>
        /// Copies the two identity fields only when the source is also a BoardObjectUnique; other
        /// sources get just the base fields.
        /// </summary>
        protected override void AssignFrom(BoardObject other)
        {
            base.AssignFrom(other);

            var o = other as BoardObjectUnique;
            if (o != null)
            {
                UniqueID = o.UniqueID;
                OriginalDesignator = o.OriginalDesignator;
            }
        }

        /// <summary>
        /// Carries over UniqueID, OriginalDesignator and the base fields assigned in
        /// AssignFrom.
        /// </summary>
        public override BoardObject Clone()
        {
            var clone = new BoardObjectUnique();
            clone.AssignFrom(this);
            return clone;
        }
    }

    public class Board3dBodyModelData : ICloneable
    {
        //Model data
        public string ModelFilePath { get; set; }
        public string ModelFileHash { get; set; }
        public string ModelDisplayName { get; set; }
        public string ModelFileExtension { get; set; }
        public string ModelIdOnServer { get; set; }
        /// <summary>A component's model (downloaded to the components folder), not a project's.</summary>
        public bool IsComponent { get; set; }

        public string LocalTestFileName { get; set; }

        /// <summary>
        /// File the model was converted to for the host, when a conversion was needed.
        /// </summary>
        public string ConvertedModelFileName { get; set; }

        public delegate void FileSaveMethod(string filePathName);

        public FileSaveMethod ModelSaveMethod { get; set; }

        public string ModelNetName { get; set; }

        public string ModelPartName { get; set; }

        /// <summary>Colour of a layer model (0xBBGGRR); null: the layer's default.</summary>
        public uint? Color { get; set; }

        /// <summary>Opacity of a layer model from 0 to 1; null: opaque.</summary>
        public float? Opacity { get; set; }

        /// <summary>The ECAD side sent the 3D model as it is, so the footprint transform applies to it.</summary>
        public bool IsEcadProvidesRaw3dModel { get; set; }

        /// <summary>
        /// Both PNG and SVG files count as decals, but only SVG counts as copper.
        /// </summary>
        public bool IsDecalModel()
        {
            return ModelType() == BoardBodyModelType.PNG || ModelType() == BoardBodyModelType.SVG;
        }

        public bool IsCopperModel()
        {
            return ModelType() == BoardBodyModelType.SVG;
        }

        /// <summary>
        /// Not symmetric: SVG accepts any other model, PNG accepts PNG or SVG, and X_T accepts only
        /// X_T, so X_T.CompatibleWith(SVG) is false while the reverse is true.
        /// </summary>
        public bool CompatibleWith(Board3dBodyModelData otherModel)
        {
            switch (ModelType())
            {
                case BoardBodyModelType.PNG:
                    {
                        return otherModel.ModelType() == BoardBodyModelType.PNG || otherModel.ModelType() == BoardBodyModelType.SVG;
                    }
                case BoardBodyModelType.SVG:
                    {
                        //SVG is compatible with anything
                        return true;
                    }
                default:
                    {
                        return otherModel.ModelType() == ModelType();
                    }
            }
        }

        /// <summary>
        /// Matches by substring, case-insensitive, so ".PNG" or "png" both give PNG; anything
        /// unmatched falls back to X_T. A null extension throws.
        /// </summary>
        public BoardBodyModelType ModelType()
        {
            if (ModelFileExtension.ToLower().Contains("png"))
                return BoardBodyModelType.PNG;
            if (ModelFileExtension.ToLower().Contains("svg"))
                return BoardBodyModelType.SVG;
            return BoardBodyModelType.X_T;
        }
        /// <summary>
        /// The save delegate is shared by reference, so a clone saves through the same method.
        /// </summary>
        public object Clone()
        {
            return new Board3dBodyModelData()
            {
                ModelFilePath = this.ModelFilePath,
                ModelFileHash = this.ModelFileHash,
                ModelIdOnServer = this.ModelIdOnServer,
                ModelDisplayName = this.ModelDisplayName,
                LocalTestFileName = this.LocalTestFileName,
                ConvertedModelFileName = this.ConvertedModelFileName,
                ModelFileExtension = this.ModelFileExtension,
                ModelSaveMethod = this.ModelSaveMethod,
                ModelNetName = this.ModelNetName,
                ModelPartName = this.ModelPartName,
                Color = this.Color,
                Opacity = this.Opacity,
                IsEcadProvidesRaw3dModel = this.IsEcadProvidesRaw3dModel
            };
        }
    }
}
