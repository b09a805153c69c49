/*
 * Standard paper sizes as WPF device-independent units, converted from millimetres at 96 units per
 * inch.
 */
using System.Windows;

namespace VALMEBEX.Client.Components.Reporting
{
    /// <summary>
    /// Common page sizes.
    /// </summary>
    public class PageSizes
    {
        /// <summary>
        /// Width comes first, so each landscape variant swaps the two millimetre values of its
        /// portrait size.
        /// </summary>
        public static Size A4
        {
            get { return new Size(MmToDpi(210), MmToDpi(297)); }
        }

        public static Size A4Landscape
        {
            get { return new Size(MmToDpi(297), MmToDpi(210)); }
        }

        public static Size A5
        {
            get { return new Size(MmToDpi(148), MmToDpi(210)); }
        }

        public static Size A5Landscape
        {
            get { return new Size(MmToDpi(210), MmToDpi(148)); }
        }

        public static Size NormalMini
        {
            get { return new Size(MmToDpi(142), MmToDpi(148)); }
        }

        /// <summary>
        /// This is the same as A5: the width and height of A5 kept.
        /// </summary>
        public static Size A5Portrait 
        {
            get { return new Size(A5.Width, A5.Height);}
        }

        public static Size PrePrintedWhiteRecept
        {
            get { return new Size(MmToDpi(99), MmToDpi(208)); }
        }

        /// <summary>
        /// Divides by 25.4 mm per inch and multiplies by 96; for example 210 mm gives 96 × 210 /
        /// 25.4 ≈ 793.7 units.
        /// </summary>
        private static double MmToDpi(double mm)
        {
            return 96 * (mm / 25.4);
        }
    }
}
