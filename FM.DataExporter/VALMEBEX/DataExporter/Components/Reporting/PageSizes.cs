namespace VALMEBEX.DataExporter.Components.Reporting
{
    using System.Windows;

    /// <summary>
    /// Represents common page sizes
    /// </summary>
    public class PageSizes
    {
        /// <summary>
        /// Gets the page size A4
        /// </summary>
        public static Size A4
        {
            get
            {
                return new Size(MmToDpi(210), MmToDpi(297));
            }
        }

        /// <summary>
        /// Gets the page size A4 landscape
        /// </summary>
        public static Size A4Landscape
        {
            get { return new Size(MmToDpi(297), MmToDpi(210)); }
        }

        /// <summary>
        /// Gets the page size A5
        /// </summary>
        public static Size A5
        {
            get
            {
                return new Size(MmToDpi(148), MmToDpi(210));
            }
        }

        /// <summary>
        /// Gets the page size A5 landscape
        /// </summary>
        public static Size A5Landscape
        {
            get { return new Size(MmToDpi(210), MmToDpi(148)); }
        }

        /// <summary>
        /// Gets the page size for mini pre printed receipt
        /// </summary>
        public static Size NormalMini
        {
            get
            {
                return new Size(MmToDpi(142), MmToDpi(148));
            }
        }

        /// <summary>
        /// Gets the page size A5 portrait
        /// </summary>
        public static Size A5Portrait
        {
            // This keeps the width and height of A5, so the result equals A5.
            get { return new Size(A5.Width, A5.Height); }
        }

        public static Size PrePrintedWhiteRecept
        {
            get
            {
                return new Size(MmToDpi(99), MmToDpi(208));
            }
        }

        /// <summary>
        /// Converts a value from millimeters to device-independent pixels
        /// </summary>
        /// <param name="mm">millimeters to convert</param>
        /// <returns>value in device-independent pixels</returns>
        private static double MmToDpi(double mm)
        {
            // 96 device-independent pixels equal one inch (25.4 mm). For example, 210 mm gives
            // about 793.7 pixels.
            return 96.0 * (mm / 25.4);
        }
    }
}
