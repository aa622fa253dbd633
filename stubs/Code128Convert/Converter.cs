// Stand-in for the Code128Convert library: Converter.Code128B / Code128C, as Utility/CrystalReportPrint.cs calls them.
// Each call returns one complete Code 128 symbol written for a Code 128 barcode font (the common free "code128" font
// layout): start character, data, modulo-103 check character, stop character. Symbol value v is the character v + 32
// for v < 95 and v + 100 from 95 on (so Start B = 'Ì', Start C = 'Í', Stop = 'Î'). An empty text gives "".
using System;
using System.Text;

namespace Code128Convert
{
    public static class Converter
    {
        const int StartB = 104, StartC = 105, Stop = 106;

        /// <summary>Code set B: ASCII 32..127, one character per symbol value.</summary>
        public static string Code128B(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            var values = new int[text.Length];
            for (int i = 0; i < text.Length; i++)
            {
                if (text[i] < 32 || text[i] > 127) throw new ArgumentException("Code 128 B takes ASCII 32-127 only: " + text, nameof(text));
                values[i] = text[i] - 32;
            }
            return Symbol(StartB, values);
        }

        /// <summary>Code set C: an even number of digits, one symbol value per pair.</summary>
        public static string Code128C(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            if (text.Length % 2 != 0) throw new ArgumentException("Code 128 C takes an even number of digits: " + text, nameof(text));
            var values = new int[text.Length / 2];
            for (int i = 0; i < values.Length; i++)
            {
                char high = text[2 * i], low = text[2 * i + 1];
                if (high < '0' || high > '9' || low < '0' || low > '9')
                    throw new ArgumentException("Code 128 C takes digits only: " + text, nameof(text));
                values[i] = (high - '0') * 10 + (low - '0');
            }
            return Symbol(StartC, values);
        }

        static string Symbol(int start, int[] values)
        {
            var symbol = new StringBuilder().Append(Char(start));
            int check = start;
            for (int i = 0; i < values.Length; i++)
            {
                symbol.Append(Char(values[i]));
                check += values[i] * (i + 1);
            }
            return symbol.Append(Char(check % 103)).Append(Char(Stop)).ToString();
        }

        static char Char(int value) { return (char)(value < 95 ? value + 32 : value + 100); }
    }
}
