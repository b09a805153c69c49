/*
 * Printer settings for one printout type: the printer name, the input bin, plain-paper and
 * manual-feed flags, and vertical and horizontal shifts.
 */
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class PrinterConfigurationItem
    {
        [DataMember]
        public PrintoutType PrintoutType { get; set; }
        [DataMember]
        public string Printer { get; set; }
        [DataMember]
        public string InputBin { get; set; }
        [DataMember]
        public bool IsPlainPaper { get; set; }
        [DataMember]
        public bool IsManualFeed { get; set; }
        [DataMember]
        public double VerticalShift { get; set; }
        [DataMember]
        public double HorizontalShift { get; set; }

        /// <summary>
        /// The printout type is the only required value. The other settings keep their defaults
        /// (null, false, 0) until they are assigned.
        /// </summary>
        public PrinterConfigurationItem(PrintoutType printoutType)
        {
            this.PrintoutType = printoutType;
        }
    }
}
