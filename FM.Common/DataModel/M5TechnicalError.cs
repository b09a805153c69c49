/*
 * Concrete TechnicalError used for the M5TechnicalError slot of ErrorInfo; it adds no members of
 * its own.
 */
namespace FM.Common.DataModel
{
    using System.Runtime.Serialization;

    [DataContract]
    public class M5TechnicalError : TechnicalError
    {
    }
}
