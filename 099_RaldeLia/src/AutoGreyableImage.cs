using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace RaldeLia
{
    /// <summary>
    /// Image that auto greyscale its self as its "IsEnabled" property is set to false
    /// </summary>
    public class AutoGreyableImage : Image
    {
        #region Construction

        static AutoGreyableImage()
        {
            // Override the metadata of the IsEnabled property
            IsEnabledProperty.OverrideMetadata(typeof(AutoGreyableImage), new FrameworkPropertyMetadata(true, OnAutoGreyScaleImageIsEnabledPropertyChanged));
        }

        /// <summary>
        /// Method that is called when Image.IsEnabled's value is changed.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="args"></param>
        private static void OnAutoGreyScaleImageIsEnabledPropertyChanged(DependencyObject source,
                                                                  DependencyPropertyChangedEventArgs args)
        {
            var image = source as AutoGreyableImage;
            var isEnabled = Convert.ToBoolean(args.NewValue);

            if (image != null)
            {
                if (!isEnabled)
                {
                    // The image is reloaded from its Source URI, so the Source must be URI-based,
                    // and it must not be null or this throws.
                    var bitmap = new BitmapImage(new Uri(image.Source.ToString()));
                    image.Source = new FormatConvertedBitmap(bitmap, PixelFormats.Gray32Float, null, 0);
                    // Gray32Float drops alpha, so the original bitmap serves as the opacity mask
                    // to keep transparency.
                    image.OpacityMask = new ImageBrush(bitmap);
                }
                else
                {
                    // This casts back to FormatConvertedBitmap, so enabling again is only valid
                    // after a disable; starting enabled-to-enabled with any other source throws.
                    image.Source = (((FormatConvertedBitmap) image.Source).Source);
                    image.OpacityMask = null;
                }
            }
        } 
        #endregion
    }
}
