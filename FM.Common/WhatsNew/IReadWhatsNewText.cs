/*
 * Exposes the what's-new heading and text as read-only strings.
 */
namespace FM.Common.WhatsNew
{
    public interface IReadWhatsNewText
    {
        string WhatsNewHeading { get; }
        string WhatsNewText { get; }
    }
}
