// Plain stand-in for the FastWpfGrid library (cells and blocks), which no registry serves. A cell is
// made of blocks (text or image); the one-block cells show one text or one image and pass edits to
// the value members their subclasses override. Only the members 029 calls.
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace FastWpfGrid
{
    public enum FastGridBlockType
    {
        Text,
        Image,
    }

    public enum FastGridBlockPosition
    {
        Normal,
    }

    public enum MouseHoverBehaviours
    {
        ShowAll,
    }

    public enum TooltipVisibilityMode
    {
        /// <summary>The tooltip is shown only when the cell text does not fit.</summary>
        OnlyWhenTrimmed,
        Always,
    }

    /// <summary>One text or image piece of a cell.</summary>
    public interface IFastGridCellBlock
    {
        FastGridBlockType BlockType { get; }
        Color? FontColor { get; }
        bool IsItalic { get; }
        bool IsBold { get; }
        string TextData { get; }
        string ImageSource { get; }
        int ImageWidth { get; }
        int ImageHeight { get; }
        MouseHoverBehaviours MouseHoverBehaviour { get; }
        object CommandParameter { get; }
        string ToolTip { get; }
    }

    /// <summary>A grid cell: its blocks, tooltip and editable value.</summary>
    public interface IFastGridCell
    {
        int BlockCount { get; }
        IFastGridCellBlock GetBlock(int blockIndex);
        string ToolTipText { get; }
        TooltipVisibilityMode ToolTipVisibility { get; }
        /// <summary>The value an editor starts from; null when the cell cannot be edited.</summary>
        object GetValue();
        void SetValue(object value);
    }

    /// <summary>A bitmap prepared for drawing in a cell, with the image it was made from.</summary>
    public class ImageHolder
    {
        public ImageHolder(WriteableBitmap bitmap, BitmapImage image)
        {
            Bitmap = bitmap;
            Image = image;
        }

        public WriteableBitmap Bitmap { get; }

        public BitmapImage Image { get; }
    }

    /// <summary>
    /// A cell of one block at (Column, Row) of its owner model. The block is the cell itself: text by
    /// default, the value being the text; subclasses give the text and take the edits.
    /// </summary>
    public class FastGridOneBlockCellBase : IFastGridCell, IFastGridCellBlock
    {
        public FastGridOneBlockCellBase(int column, int row, FastGridModelBase owner)
        {
            Column = column;
            Row = row;
            Owner = owner;
        }

        public int Column { get; }

        public int Row { get; }

        public FastGridModelBase Owner { get; }

        /// <summary>Width the column takes for this cell when nothing else sizes it.</summary>
        public int DefaultWidth { get; set; }

        public TooltipVisibilityMode ToolTipVisibility { get; set; }

        public virtual FastGridBlockType BlockType => FastGridBlockType.Text;

        public virtual string TextData => null;

        public virtual string ToolTipText => null;

        public Color? FontColor { get; set; }

        public bool IsItalic { get; set; }

        public bool IsBold { get; set; }

        public virtual string ImageSource => null;

        public virtual int ImageWidth => 0;

        public virtual int ImageHeight => 0;

        public MouseHoverBehaviours MouseHoverBehaviour => MouseHoverBehaviours.ShowAll;

        public object CommandParameter => null;

        string IFastGridCellBlock.ToolTip => ToolTipText;

        public int BlockCount => 1;

        public IFastGridCellBlock GetBlock(int blockIndex) => this;

        public virtual object GetValue() => TextData;

        /// <summary>A plain cell keeps no value of its own: subclasses store the edit.</summary>
        public virtual void SetValue(object value)
        {
        }
    }

    /// <summary>A one-block cell that shows an image of ImageWidth x ImageHeight pixels.</summary>
    public class FastGridOneBlockImageCell : FastGridOneBlockCellBase
    {
        public FastGridOneBlockImageCell(int column, int row, FastGridModelBase owner)
            : base(column, row, owner)
        {
        }

        public override FastGridBlockType BlockType => FastGridBlockType.Image;

        public override int ImageWidth => 16;

        public override int ImageHeight => 16;

        /// <summary>The image drawn in the cell; none by default.</summary>
        public virtual ImageHolder GetImageHolder() => null;

        public override object GetValue() => null;
    }
}
