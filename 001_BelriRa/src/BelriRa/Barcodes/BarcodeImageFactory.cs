#pragma warning disable CS1591
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Media.Imaging;

using DevExpress.BarCodes;

namespace BelriRa.Barcodes
{
    internal static class BarcodeImageFactory
    {
        public static Bitmap CreateQrCodeBitmap(string text)
        {
            BarCode barCode = new BarCode()
            {
                BackColor = System.Drawing.Color.White,
                ForeColor = System.Drawing.Color.Black,
                RotationAngle = 0f,
                Options = { QRCode = { ErrorLevel = QRCodeErrorLevel.L } }
            };
            // Byte compaction with Encoding.Default turns the text into bytes using the machine's
            // ANSI code page, so non-ASCII output depends on system settings.
            barCode.Options.QRCode.ShowCodeText = false;
            barCode.Options.QRCode.CompactionMode = QRCodeCompactionMode.Byte;
            barCode.Options.QRCode.Version = QRCodeVersion.AutoVersion;
            barCode.CodeBinaryData = Encoding.Default.GetBytes(text);
            barCode.Symbology = Symbology.QRCode;
            // A module of 1 gives the smallest image; callers scale it as needed.
            barCode.Module = 1;
            return barCode.BarCodeImage;
        }
        public static BitmapImage CreateQrCodeImage(string text)
        {
            Bitmap bitmap = CreateQrCodeBitmap(text);
            using (MemoryStream ms = new MemoryStream())
            {
                bitmap.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);

                // Reset MemoryStreams position
                ms.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = ms;
                // OnLoad reads the whole stream during EndInit, so the image stays usable after
                // the using block disposes the stream.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                return image;
            }
        }
        public static BitmapImage CreateLinearBarcodeImage(string text)
        {
            BarCode barCode = new BarCode()
            {
                CodeText = text,
                BackColor = System.Drawing.Color.White,
                ForeColor = System.Drawing.Color.Black,
                RotationAngle = 0f
            };
            barCode.Options.Code128.ShowCodeText = true;
            barCode.Symbology = Symbology.Code128;
            barCode.Module = 1;
            Bitmap barCodeImage = barCode.BarCodeImage;
            using (MemoryStream ms = new MemoryStream())
            {
                barCodeImage.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);

                // Reset MemoryStreams position
                ms.Position = 0;
                var image = new BitmapImage();
                image.BeginInit();
                image.StreamSource = ms;
                // Same as above: the image is fully loaded before the stream is disposed.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.EndInit();
                return image;
            }
        }
    }
}
