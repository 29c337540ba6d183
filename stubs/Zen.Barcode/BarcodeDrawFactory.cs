// Stand-in for the Zen.Barcode library, which NuGet does not serve: only the members that
// LabelDocument calls. The symbologies that ZXing.Net writes are handed on to it; Code 11 and
// standard 2 of 5, which it does not write, are built here from their bar patterns.
using System;
using System.Collections.Generic;
using System.Linq;
using ZXing;
using ZXing.Common;

namespace Zen.Barcode
{
    public static class BarcodeDrawFactory
    {
        private const string Digits = "0123456789";
        private const string Code11Alphabet = "0123456789-";
        private const string Code39Alphabet = "0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZ-. $/+%";

        // Element widths in modules, bar first: bar, space, bar, space, bar.
        private static readonly string[] Code11Patterns = { "11112", "21112", "12112", "22111", "11212", "21211", "12211", "11122", "21121", "21111", "11211" };
        private const string Code11StartStop = "11221";

        // 1 marks a wide bar; every space of standard 2 of 5 is narrow.
        private static readonly string[] Code25Patterns = { "00110", "10001", "01001", "11000", "00101", "10100", "01100", "00011", "10010", "01010" };

        public static BarcodeDraw Code11WithChecksum { get; } = new BarcodeDraw(text => Code11(WithCode11Checks(text)));
        public static BarcodeDraw Code11WithoutChecksum { get; } = new BarcodeDraw(Code11);
        public static BarcodeDraw Code25StandardWithChecksum { get; } = new BarcodeDraw(text => Code25Standard(text + Code25Check(text)));
        public static BarcodeDraw Code25StandardWithoutChecksum { get; } = new BarcodeDraw(Code25Standard);
        public static BarcodeDraw Code39WithChecksum { get; } = ZXingDraw(BarcodeFormat.CODE_39, text => text + Code39Alphabet[text.Sum(c => IndexIn(Code39Alphabet, c)) % 43]);
        public static BarcodeDraw Code39WithoutChecksum { get; } = ZXingDraw(BarcodeFormat.CODE_39, text => text);
        public static BarcodeDraw Code93WithChecksum { get; } = ZXingDraw(BarcodeFormat.CODE_93, text => text);
        public static BarcodeDraw Code128WithChecksum { get; } = ZXingDraw(BarcodeFormat.CODE_128, text => text);
        public static BarcodeDraw CodeEan13WithChecksum { get; } = ZXingDraw(BarcodeFormat.EAN_13, text => text);
        public static BarcodeDraw CodeEan8WithChecksum { get; } = ZXingDraw(BarcodeFormat.EAN_8, text => text);
        public static BarcodeDraw CodeQr { get; } = ZXingDraw(BarcodeFormat.QR_CODE, text => text);
        public static BarcodeDraw CodePdf417 { get; } = ZXingDraw(BarcodeFormat.PDF_417, text => text);

        private static BarcodeDraw ZXingDraw(BarcodeFormat format, Func<string, string> withChecksum)
        {
            var hints = new Dictionary<EncodeHintType, object> { { EncodeHintType.MARGIN, 0 } };
            return new BarcodeDraw(text => new MultiFormatWriter().encode(withChecksum(text), format, 0, 0, hints));
        }

        private static int IndexIn(string alphabet, char c)
        {
            int index = alphabet.IndexOf(c);
            if (index < 0)
            {
                throw new ArgumentException(string.Format("'{0}' kan inte kodas.", c));
            }
            return index;
        }

        /// <summary>
        /// The sum of the characters' values, each times the weight of its place counted from the
        /// right, the last character's place being 0.
        /// </summary>
        private static int WeightedSum(string alphabet, string text, Func<int, int> weight)
        {
            return text.Reverse().Select((c, i) => IndexIn(alphabet, c) * weight(i)).Sum();
        }

        private static string WithCode11Checks(string text)
        {
            // The C check; data of ten characters or more also gets the K check over it.
            string withC = text + Code11Alphabet[WeightedSum(Code11Alphabet, text, i => i % 10 + 1) % 11];
            return text.Length < 10 ? withC : withC + Code11Alphabet[WeightedSum(Code11Alphabet, withC, i => i % 9 + 1) % 11];
        }

        private static BitMatrix Code11(string text)
        {
            // Every character is followed by a narrow space.
            return Bars(Code11StartStop + "1" + string.Concat(text.Select(c => Code11Patterns[IndexIn(Code11Alphabet, c)] + "1")) + Code11StartStop);
        }

        private static char Code25Check(string text)
        {
            // Weights 3 and 1 from the right.
            return Digits[(10 - WeightedSum(Digits, text, i => i % 2 == 0 ? 3 : 1) % 10) % 10];
        }

        private static BitMatrix Code25Standard(string text)
        {
            // A wide bar is three narrow ones, and every bar is followed by a narrow space.
            string bars = string.Concat(text.Select(c => Code25Patterns[IndexIn(Digits, c)]));
            return Bars("313111" + string.Concat(bars.Select(b => b == '1' ? "31" : "11")) + "31113");
        }

        /// <summary>
        /// One row of modules from element widths, bar first, alternating bar and space.
        /// </summary>
        private static BitMatrix Bars(string widths)
        {
            BitMatrix row = new BitMatrix(widths.Sum(w => w - '0'), 1);
            int x = 0;
            for (int i = 0; i < widths.Length; i++)
            {
                for (int k = 0; k < widths[i] - '0'; k++, x++)
                {
                    row[x, 0] = i % 2 == 0;
                }
            }
            return row;
        }
    }
}
