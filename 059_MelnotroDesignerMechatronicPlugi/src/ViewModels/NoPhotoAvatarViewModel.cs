/*
 * Holds a fixed colour string and text for an avatar shown without a photo, both set once in the
 * constructor.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class NoPhotoAvatarViewModel: ViewModelBase
    {
        public string Color { get; }
        public string Text { get; }

        public NoPhotoAvatarViewModel(string color, string text)
        {
            Color = color;
            Text = text;
        }
    }
}
