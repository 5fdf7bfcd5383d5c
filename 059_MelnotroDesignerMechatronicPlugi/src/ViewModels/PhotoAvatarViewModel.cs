/*
 * Wraps image bytes from a stream in a WPF ImageSource for an avatar that has a photo.
 */
using System.IO;
using System.Windows.Media;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class PhotoAvatarViewModel : ViewModelBase
    {
        public ImageSource Image { get; }

        public PhotoAvatarViewModel(object imageData)
        {
            // imageData must be a Stream; OnLoad decodes the whole image now, so the stream need
            // not stay open after construction.
            Image = System.Windows.Media.Imaging.BitmapFrame.Create(imageData as Stream, System.Windows.Media.Imaging.BitmapCreateOptions.None,
                System.Windows.Media.Imaging.BitmapCacheOption.OnLoad);
        }
    }
}
