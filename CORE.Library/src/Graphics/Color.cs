/*
 * Represents a color as four integer channels that every property setter clamps into 0..255.
 * Extension classes convert it to and from CMYK fractions and "#RRGGBB" text. Constructors and
 * both SetARGB overloads write through the public properties, so all input passes through
 * Constrain. The CMYK and hex factory methods ignore the instance they extend and return a new
 * opaque color.
 */
using System;

namespace CORE.Library.Graphics {
    [Serializable]
    public class Color {
        /// <summary>
        /// Private auto-properties serve as the backing stores, and the public A, R, G and B
        /// properties wrap them with clamping.
        /// </summary>
        private int r { get; set; }
        private int g { get; set; }
        private int b { get; set; }
        private int a { get; set; } = 255;

        /// <summary>
        /// The parameterless color is opaque black.
        /// </summary>
        public Color() { SetARGB(255, 0, 0, 0); }
        public Color(int red, int green, int blue) { SetARGB(255, red, green, blue); }
        public Color(int alpha, int red, int green, int blue) { SetARGB(alpha, red, green, blue); }
        public Color(Color color) { SetARGB(color.A, color.R, color.G, color.B); }

        /// <summary>
        /// Out-of-range writes are clamped rather than rejected: setting 300 stores 255 and setting
        /// -5 stores 0.
        /// </summary>
        public virtual int A {get { return this.a; } set { this.a = Constrain(value); } }
        public virtual int R { get { return this.r; } set { this.r = Constrain(value); } }
        public virtual int G { get { return this.g; } set { this.g = Constrain(value); } }
        public virtual int B { get { return this.b; } set { this.b = Constrain(value); } }

        /// <summary>
        /// Keeps the source's RGB and replaces only alpha, which is clamped like any other write.
        /// </summary>
        public Color(Color color, int alpha) {
            SetARGB(alpha, color.R, color.G, color.B);
        }
        /// <summary>
        /// Writes the backing field directly; no clamping is needed because 255 is already in
        /// range.
        /// </summary>
        public void Flatten() {
            this.a = 255;
        }

        /// <summary>
        /// This three-argument overload sets only the RGB channels and leaves alpha as it was.
        /// </summary>
        public void SetARGB(int red, int green, int blue) {
            R = red;
            G = green;
            B = blue;
        }
        public void SetARGB(int alpha, int red, int green, int blue) {
            A = alpha;
            R = red;
            G = green;
            B = blue;
        }

        public int[] ToRgbIntArray() { return new int[] { R, G, B }; }
        public int[] ToArgbIntArray() { return new int[] { A, R, G, B }; }
        /// <summary>
        /// Each channel is divided by 255 to give a fraction from 0 to 1, so 128 becomes about
        /// 0.502.
        /// </summary>
        public float[] ToArgbFloatArray() { return new float[] { A / 255f, R / 255f, G / 255f, B / 255f }; }
        public double[] ToArgbDoubleArray() { return new double[] { A / 255d, R / 255d, G / 255d, B / 255d }; }

        private int Constrain(int number) {
            if (number < 0) number = 0;
            if (number > 255) number = 255;
            return number;
        }
    }
    
    [Serializable]
    public static class CMYK {
        /// <summary>
        /// C, M, Y and K are fractions where 1 means full ink, and each channel is 255 scaled by
        /// two factors and truncated. For C=0, M=0.5, Y=1 and K=0.2 this gives R=204, G=102, B=0.
        /// Inputs outside 0..1 can give channels out of range, which the Color constructor clamps.
        /// </summary>
        public static Color FromCMYK(this Color color, double C, double M, double Y, double K) {
            int R = (int)(255 * (1 - C) * (1 - K));
            int G = (int)(255 * (1 - M) * (1 - K));
            int B = (int)(255 * (1 - Y) * (1 - K));
            return new Color(R, G, B);
        }
        public static double GetCyan(this Color color) {
            // Key is one minus the brightest channel as a fraction, and each ink is the channel's
            // shortfall divided by what key leaves. For R=204, G=102, B=0, key is 0.2 and cyan is
            // (1 - 0.8 - 0.2) / 0.8 = 0.
            double key = 1 - Math.Max(Math.Max(color.R, color.G), color.B) / 255d;
            return (1 - color.R / 255d - key) / (1 - key);
        }
        public static double GetMagenta(this Color color) {
            // With the same color, magenta is (1 - 0.4 - 0.2) / 0.8 = 0.5, matching the FromCMYK
            // example.
            double key = 1 - Math.Max(Math.Max(color.R, color.G), color.B) / 255d;
            return (1 - color.G / 255d - key) / (1 - key);
        }
        public static double GetYellow(this Color color) {
            double key = 1 - Math.Max(Math.Max(color.R, color.G), color.B) / 255d;
            return (1 - color.B / 255d - key) / (1 - key);
        }
        public static double GetKey(this Color color) {
            return 1 - Math.Max(Math.Max(color.R, color.G), color.B) / 255d;
        }
    }
    [Serializable]
    public static class Hex {
        /// <summary>
        /// Reads the first six characters after an optional leading '#' as red, green and blue
        /// pairs. Anything past six is ignored, and fewer than six makes Substring throw. Alpha is
        /// always 255.
        /// </summary>
        public static Color FromHexadecimal(this Color color, string hex) {
            if (hex.StartsWith("#")) hex = hex.Remove(0, 1);
            int cR = HexadecimalToDecimal(hex.Substring(0, 2));
            int cG = HexadecimalToDecimal(hex.Substring(2, 2));
            int cB = HexadecimalToDecimal(hex.Substring(4, 2));
            return new Color(cR, cG, cB);
        }
        /// <summary>
        /// Uppercases, maps '0'-'9' and 'A'-'F' to 0-15 by their ASCII offsets, and sums each digit
        /// times a power of 16: "C8" is 12*16 + 8 = 200.
        /// </summary>
        private static int HexadecimalToDecimal(string hex) {
            hex = hex.ToUpper();
            int hexLength = hex.Length;
            double dec = 0;
            for (int i = 0; i < hexLength; ++i) {
                byte b = (byte)hex[i];
                if (b >= 48 && b <= 57) b -= 48;
                else if (b >= 65 && b <= 70) b -= 55;
                dec += b * Math.Pow(16, ((hexLength - i) - 1));
            }
            return (int)dec;
        }

        /// <summary>
        /// "X2" gives two uppercase hex digits per channel, padded with a leading zero, so (204,
        /// 102, 0) becomes "#CC6600"; alpha is not included.
        /// </summary>
        public static string GetHexadecimal(this Color color) {
            string hex_red = color.R.ToString("X2");
            string hex_green = color.G.ToString("X2");
            string hex_blue = color.B.ToString("X2");
            return "#" + hex_red + hex_green + hex_blue;
        }
        /// <summary>
        /// Builds digits by repeated division by 16, inserting each remainder at the front: 200
        /// gives remainder 8, then 12 as 'C', yielding "C8". Zero or negative input returns "00",
        /// while values from 1 to 15 yield a single digit.
        /// </summary>
        private static string DecimalToHexadecimal(int dec) {
            if (dec <= 0) { return "00"; }
            int rem = dec;
            string hex = string.Empty;
            while (dec > 0) {
                rem = dec % 16;
                if (rem < 10)
                    hex = hex.Insert(0, Convert.ToChar(rem + 48).ToString());
                else
                    hex = hex.Insert(0, Convert.ToChar(rem + 55).ToString());
                dec /= 16;
            }
            return hex;
        }
    }
}
