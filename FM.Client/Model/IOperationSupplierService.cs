/*
 * Declares one call that takes a login XML element and returns a bool.
 */
using System.Xml.Linq;

namespace FM.Client.Model
{
    public interface IOperationSupplierService
    {
        bool UpdateSystemInfoAndDriftsleverandor(XElement loginElement);
    }
}
