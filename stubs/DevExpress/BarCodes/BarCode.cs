// Stands in for DevExpress.BarCodes (bar code images); QR codes are drawn by ZXing.Net, Code 11 here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using ZXing;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace DevExpress.BarCodes
{
    public enum Symbology { QRCode, Code11 }
    public enum QRCodeErrorLevel { M, L }
    public enum QRCodeCompactionMode { AlphaNumeric, Byte }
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
        public CodeTextOptions Code11 { get; } = new CodeTextOptions();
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
                var b = Symbology == Symbology.Code11 ? DrawCode11() : DrawQr();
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

        // Code 11: each character is five elements (bar, space, bar, space, bar), 1 = wide, between characters a narrow space.
        static readonly Dictionary<char, string> code11 = new Dictionary<char, string>
        {
            ['0'] = "00001", ['1'] = "10001", ['2'] = "01001", ['3'] = "11000", ['4'] = "00101", ['5'] = "10100",
            ['6'] = "01100", ['7'] = "00011", ['8'] = "10010", ['9'] = "10000", ['-'] = "00100", ['*'] = "00110"
        };

        static char Check(string s, int maxWeight)
        {
            int sum = 0;
            for (int i = s.Length - 1, w = 1; i >= 0; i--, w = w == maxWeight ? 1 : w + 1) sum += (s[i] == '-' ? 10 : s[i] - '0') * w;
            int c = sum % 11;
            return c == 10 ? '-' : (char)('0' + c);
        }

        Bitmap DrawCode11()
        {
            var text = CodeText ?? "";
            foreach (var ch in text) if (!code11.ContainsKey(ch) || ch == '*') throw new ArgumentException("Code 11 takes digits and '-' only: " + text);
            var data = text + Check(text, 10);
            if (text.Length >= 10) data += Check(data, 9);
            var widths = new List<int>();
            foreach (var ch in "*" + data + "*")
            {
                foreach (var e in code11[ch]) widths.Add(e == '1' ? 2 : 1);
                widths.Add(1);
            }
            widths.RemoveAt(widths.Count - 1);
            int m = M, quiet = 10 * m, barH = 50 * m, textH = Options.Code11.ShowCodeText ? 14 * m : 0;
            int width = 2 * quiet;
            foreach (var w in widths) width += w * m;
            var bmp = new Bitmap(width, barH + textH);
            using (var g = Graphics.FromImage(bmp))
            using (var fore = new SolidBrush(ForeColor))
            {
                g.Clear(BackColor);
                int x = quiet;
                for (int i = 0; i < widths.Count; i++) { if (i % 2 == 0) g.FillRectangle(fore, x, 0, widths[i] * m, barH); x += widths[i] * m; }
                if (textH > 0)
                    using (var f = new Font(FontFamily.GenericSansSerif, 9f * m, GraphicsUnit.Pixel))
                        g.DrawString(text, f, fore, new RectangleF(0, barH, width, textH), new StringFormat { Alignment = StringAlignment.Center });
            }
            return bmp;
        }
    }
}
