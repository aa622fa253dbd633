// Stand-in for the Barcode drawing library: Code128DrawFactory, BarcodeSymbology, the Code 128 drawer and its metrics,
// as Utility/CrystalReportPrint.cs (GetBarcode) uses them. Bars come from ZXing.Net's Code 128 encoder (which picks
// the code sets and adds the check character), with a 10-module quiet zone on each side; needs libgdiplus on Mono (System.Drawing).
using System;
using System.Drawing;
using Barcode.Code128;

namespace Barcode
{
    public enum BarcodeSymbology { Code128 }

    public class Code128DrawFactory
    {
        public Code128BarcodeDraw GetSymbology(BarcodeSymbology symbology)
        {
            if (symbology != BarcodeSymbology.Code128) throw new NotSupportedException(symbology.ToString());
            return new Code128BarcodeDraw();
        }
    }

    public class BarcodeMetrics
    {
        /// <summary>Height of the bars in pixels.</summary>
        public int MaxHeight { get; set; }
        /// <summary>Width of the narrowest bar (X dimension) in pixels.</summary>
        public int Scale { get; set; }
    }
}

namespace Barcode.Code128
{
    public class Code128BarcodeDraw
    {
        public BarcodeMetrics GetDefaultMetrics(int maxHeight) { return new BarcodeMetrics { MaxHeight = maxHeight, Scale = 1 }; }

        const int QuietZone = 10;

        /// <summary>Black bars on white, Scale pixels per module, MaxHeight pixels high.</summary>
        public Image Draw(string text, BarcodeMetrics metrics)
        {
            bool[] modules = new ZXing.OneD.Code128Writer().encode(text);
            int scale = Math.Max(1, metrics.Scale), height = Math.Max(1, metrics.MaxHeight);
            var bitmap = new Bitmap((modules.Length + 2 * QuietZone) * scale, height);
            using (var graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                for (int i = 0; i < modules.Length; i++)
                    if (modules[i]) graphics.FillRectangle(Brushes.Black, (QuietZone + i) * scale, 0, scale, height);
            }
            return bitmap;
        }
    }
}
