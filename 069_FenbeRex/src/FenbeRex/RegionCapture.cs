/*
 * Grabs a rectangle of the screen into a bitmap, then either places it on the clipboard or saves
 * it to a file in a format chosen by extension. The static CopyToClipboard flag, set before the
 * call, picks the path; when it is true, fileName and extension are ignored.
 */
using System;
namespace FenbeRex
{
    internal class RegionCapture
    {
        /// <summary>
        /// Shared by every caller; when true, no file is written.
        /// </summary>
        public static bool CopyToClipboard;
        public static void CaptureRegion(nint ownerHandle, System.Drawing.Point sourcePoint, System.Drawing.Point destinationPoint, System.Drawing.Rectangle region, string fileName, string extension, bool showMessage)
        {
            // The size comes from region, so a zero or negative width or height makes the Bitmap
            // constructor throw.
            using (System.Drawing.Bitmap bitmap = new System.Drawing.Bitmap(region.Width, region.Height))
            {
                using (System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage(bitmap))
                {
                    // Copies region.Size pixels from sourcePoint on screen to destinationPoint in
                    // the bitmap; a nonzero destination shifts the image and leaves the uncovered
                    // area unfilled.
                    graphics.CopyFromScreen(sourcePoint, destinationPoint, region.Size);
                }
                if (CopyToClipboard)
                {
                    System.Drawing.Image image = bitmap;
                    System.Windows.Forms.Clipboard.SetImage(image);
                    if (showMessage)
                    {
                        NativeWindowMethods.ShowMessageBox(ownerHandle, "The selected area has been copied", "ETAP Capture", 48, 0, "ETAP-CDalvivanView-CAPTURE-MESSAGE");
                    }
                }
                else
                {
                    // Matching is exact and case-sensitive, so ".JPG" or ".jpeg" falls to the
                    // default and is saved as JPEG.
                    switch (extension)
                    {
                        case ".bmp":
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Bmp);
                            break;
                        case ".jpg":
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                        case ".gif":
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Gif);
                            break;
                        case ".tiff":
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Tiff);
                            break;
                        case ".png":
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                            break;
                        default:
                            bitmap.Save(fileName, System.Drawing.Imaging.ImageFormat.Jpeg);
                            break;
                    }
                }
            }
        }
    }
}
