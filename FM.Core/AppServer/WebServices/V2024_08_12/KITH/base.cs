/*
 * Empty abstract data contract from which ED, and through it TN, derive. It adds no members, so it
 * contributes nothing to their serialized content.
 */
namespace FM.Core.AppServer.WebServices.V2024_08_12.KITH
{
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using System.Runtime.Serialization;



    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="base", Namespace="http://www.kith.no/xmlstds")]
    public abstract class @base
{
    }
}
