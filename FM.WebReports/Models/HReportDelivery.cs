/*
 * One delivery of a prescription, held as preformatted strings; the exporter writes it as a "U"
 * row and uses its MedicationName instead of the prescription's.
 */
namespace FM.WebReports.Models
{
    public class HReportDelivery
    {
        public HReportDelivery(string deliveryDate,
                        string medicationName,
                        string deliveredAmount)
        {
            DeliveryDate = deliveryDate;
            MedicationName = medicationName;
            DeliveredAmount = deliveredAmount;
        }

        public string DeliveryDate { get; private set; }
        public string MedicationName { get; private set; }
        public string DeliveredAmount { get; private set; }
    }
}
