/*
 * Image control whose source is loaded once, from a path relative to a folder the host supplies;
 * it does not react to tag updates.
 */
using System;
using System.Windows.Media.Imaging;

namespace ZalbeTec
{
    public class Image : System.Windows.Controls.Image, LordelinRtControlInterface
    {
        private LordelinRtCallbackInterface callBack;
        private Boolean haveResolvedSource;

        public String LordelinImagePath { get; set; }  // must be set via xaml file

        public int LordelinPixelWidth { get; set; }

        public Image()
        {
            this.LordelinImagePath = null;
        }

        public void SetCallback(LordelinRtCallbackInterface cb)
        {
            callBack = cb;

            // Loads only on the first SetCallback that has a callback and a path set;
            // haveResolvedSource then blocks reloading on later calls.
            if (!haveResolvedSource && callBack != null && this.LordelinImagePath != null)
            {
                BitmapImage bmp = new BitmapImage();

                string relativeFile = this.LordelinImagePath;
                string imagesFolder = callBack.GetPropString("lordelin-system", "xaml-path");
                Uri uri = new Uri(System.IO.Path.Combine(imagesFolder, relativeFile));
                bmp.BeginInit();
                bmp.UriSource = uri;
                // These settings must sit between BeginInit and EndInit. A width of 0, the int
                // default, decodes at the image's own size.
                bmp.DecodePixelWidth = this.LordelinPixelWidth;
                bmp.EndInit();
                this.Source = bmp;

                haveResolvedSource = (null != this.Source);
            }
        }

        public void SignalUpdate()
        {
        }
    }
}
