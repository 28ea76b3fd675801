// Stands in for QrCodeGenerator of Baracode.BarcodeLabelCreator: draws the QR code of a text as a WPF image.
using System.Windows.Media;
using System.Windows.Media.Imaging;
using QRCoder;

namespace Baracode.BarcodeLabelCreator
{
    public static class QrCodeGenerator
    {
        /// <summary>Black modules on white, each module 4 pixels square, with the quiet zone.</summary>
        public static ImageSource GetQrCode(string text)
        {
            const int moduleSize = 4;
            var matrix = new QRCodeGenerator().CreateQrCode(text ?? "", QRCodeGenerator.ECCLevel.M).ModuleMatrix;
            int n = matrix.Count, size = n * moduleSize;
            var pixels = new byte[size * size];
            for (var y = 0; y < size; y++)
                for (var x = 0; x < size; x++)
                    pixels[y * size + x] = matrix[y / moduleSize][x / moduleSize] ? (byte)0 : (byte)255;
            var image = BitmapSource.Create(size, size, 96, 96, PixelFormats.Gray8, null, pixels, size);
            image.Freeze();
            return image;
        }
    }
}
