// Stand-in for the Zen.Barcode library, which NuGet does not serve: only the members that
// LabelDocument calls. It draws the modules that BarcodeDrawFactory encodes.
using System;
using System.Drawing;
using ZXing.Common;

namespace Zen.Barcode
{
    public class BarcodeDraw
    {
        private readonly Func<string, BitMatrix> _encode;

        internal BarcodeDraw(Func<string, BitMatrix> encode)
        {
            _encode = encode;
        }

        /// <summary>
        /// Throws when the symbology cannot encode the text. Each module is scale pixels wide;
        /// the bars of a linear code (a matrix of one row) are maxBarHeight pixels high, and a
        /// two-dimensional code gets square modules.
        /// </summary>
        public Image Draw(string text, int maxBarHeight, int scale)
        {
            BitMatrix modules = _encode(text);
            int moduleHeight = modules.Height == 1 ? maxBarHeight : scale;
            Bitmap bitmap = new Bitmap(modules.Width * scale, modules.Height * moduleHeight);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.Clear(Color.White);
                for (int y = 0; y < modules.Height; y++)
                {
                    for (int x = 0; x < modules.Width; x++)
                    {
                        if (modules[x, y])
                        {
                            g.FillRectangle(Brushes.Black, x * scale, y * moduleHeight, scale, moduleHeight);
                        }
                    }
                }
            }
            return bitmap;
        }
    }
}
