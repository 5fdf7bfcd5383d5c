/*
 * Two avatar view models: one keeps a color and text for a user without a photo, the other decodes
 * supplied image data into an ImageSource.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
	public class NoPhotoAvatarViewModel : ViewModelBase
	{
		public NoPhotoAvatarViewModel(string color, string text)
		{
			Color = color;
			Text = text;
		}

		public string Color { get; }

		public string Text { get; }
	}

	public class PhotoAvatarViewModel : ViewModelBase
	{
		public PhotoAvatarViewModel(object imageData)
		{
			// OnLoad reads the whole stream at creation, so it may be closed afterwards; an
			// argument that is not a Stream is passed on as null.
			Image = BitmapFrame.Create(imageData as System.IO.Stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
		}

		public ImageSource Image { get; }
	}
}
