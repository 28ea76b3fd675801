// Stands in for DevExpress.BarCodes (bar code images); QR codes and Code 128 are drawn by ZXing.Net.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace DevExpress.BarCodes
{
    /// <summary>
    /// Only these two symbologies exist in this stub; the DevExpress enumeration has many more.
    /// </summary>
    public enum Symbology { QRCode, Code128 }
    /// <summary>
    /// Only L and M exist here; DevExpress also offers Q and H.
    /// </summary>
    public enum QRCodeErrorLevel { M, L }
    public enum QRCodeCompactionMode { AlphaNumeric, Byte }
    /// <summary>
    /// DevExpress lists versions up to Version40; this stub has only these two.
    /// </summary>
    public enum QRCodeVersion { AutoVersion, Version1 }

    public class CodeTextOptions { public bool ShowCodeText { get; set; } = true; }

    public class QRCodeOptions : CodeTextOptions
    {
        public QRCodeErrorLevel ErrorLevel { get; set; } = QRCodeErrorLevel.M;
        public QRCodeCompactionMode CompactionMode { get; set; } = QRCodeCompactionMode.AlphaNumeric;
        /// <summary>The smallest version used; a larger one is taken when the data needs it.</summary>
        public QRCodeVersion Version { get; set; }
    }

    public class BarCodeOptions
    {
        public QRCodeOptions QRCode { get; } = new QRCodeOptions();
        public CodeTextOptions Code128 { get; } = new CodeTextOptions();
    }

    /// <summary>Makes the image of CodeText (or CodeBinaryData) in the chosen symbology, Module pixels a module.</summary>
    public class BarCode
    {
        public string CodeText { get; set; } = "";
        public byte[] CodeBinaryData { get; set; }
        public Symbology Symbology { get; set; } = Symbology.QRCode;
        public double Module { get; set; } = 2;
        public float RotationAngle { get; set; }
        public Color BackColor { get; set; } = Color.White;
        public Color ForeColor { get; set; } = Color.Black;
        public BarCodeOptions Options { get; } = new BarCodeOptions();

        int M => Math.Max(1, (int)Math.Round(Module));

        public Bitmap BarCodeImage
        {
            get
            {
                var b = Symbology == Symbology.Code128 ? DrawCode128() : DrawQr();
                int turn = ((int)Math.Round(RotationAngle / 90) % 4 + 4) % 4;
                if (turn != 0) b.RotateFlip(turn == 1 ? RotateFlipType.Rotate90FlipNone : turn == 2 ? RotateFlipType.Rotate180FlipNone : RotateFlipType.Rotate270FlipNone);
                return b;
            }
        }

        Bitmap Draw(string contents, QrCodeEncodingOptions o)
        {
            o.PureBarcode = true; o.Margin = 1; o.Width = o.Height = 1;
            var w = new BarcodeWriter { Format = BarcodeFormat.QR_CODE, Options = o, Renderer = new ZXing.Rendering.BitmapRenderer { Background = BackColor, Foreground = ForeColor } };
            var m = w.Encode(contents);
            o.Width = m.Width * M; o.Height = m.Height * M;
            return w.Write(contents);
        }

        Bitmap DrawQr()
        {
            var q = Options.QRCode;
            var data = CodeBinaryData != null && q.CompactionMode == QRCodeCompactionMode.Byte ? Encoding.GetEncoding(28591).GetString(CodeBinaryData) : CodeText;
            QrCodeEncodingOptions Opts(bool version) => new QrCodeEncodingOptions
            {
                ErrorCorrection = q.ErrorLevel == QRCodeErrorLevel.L ? ErrorCorrectionLevel.L : ErrorCorrectionLevel.M, CharacterSet = "ISO-8859-1", DisableECI = true,
                QrVersion = version && q.Version == QRCodeVersion.Version1 ? 1 : (int?)null
            };
            try { return Draw(data, Opts(true)); }
            catch (WriterException) { return Draw(data, Opts(false)); }
        }

        Bitmap DrawCode128()
        {
            var o = new ZXing.Common.EncodingOptions { PureBarcode = !Options.Code128.ShowCodeText, Margin = 10 * M, Height = 50 * M };
            var w = new BarcodeWriter { Format = BarcodeFormat.CODE_128, Options = o, Renderer = new ZXing.Rendering.BitmapRenderer { Background = BackColor, Foreground = ForeColor } };
            o.Width = w.Encode(CodeText ?? "").Width * M;
            return w.Write(CodeText ?? "");
        }
    }
}
