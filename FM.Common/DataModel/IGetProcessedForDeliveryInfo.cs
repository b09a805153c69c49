/*
 * Read-only delivery info: Id, Ref10Id, an Annullering flag with AnnuleringsId, a delivered-amount
 * flag and DeliveryDetail.
 */
namespace FM.Common.DataModel
{
    public interface IGetProcessedForDeliveryInfo
    {
        string Id { get; }
        string Ref10Id { get; }
        bool Annullering { get; }
        string AnnuleringsId { get; }
        bool HasDeliveredAmount { get; }
        DeliveryDetail DeliveryDetail { get; }
    }
}
