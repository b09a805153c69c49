/*
 * Wraps a reimbursement code for serialization: the typed Refusjonskode is kept as its untyped
 * XElement in a private DataMember field and is rebuilt by a cast each time Code is read. Equality
 * compares the code's V and DN values and its ICPC and ICD-10 flags, and the hash XORs the same
 * four parts, so equal codes hash alike; RefusjonsberettigetBruk takes no part in either.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Common.ClientServerApi
{
    [DataContract]
    public class RefusjonCode : IRefusjonCode, IEquatable<RefusjonCode>
    {
        [DataMember]
        private XElement refusjonsCode;

        public RefusjonCode(string refusjonsberettigetBruk, Refusjonskode refusjonsCode)
        {
            RefusjonsberettigetBruk = refusjonsberettigetBruk;
            this.refusjonsCode = refusjonsCode.Untyped;
        }

        public Refusjonskode Code
        {
            get { return (Refusjonskode)refusjonsCode; }
        }

        [DataMember]
        public string RefusjonsberettigetBruk { get; private set; }

        public bool Equals(RefusjonCode other)
        {
            return Code.Refusjonskode1.V == other.Code.Refusjonskode1.V &&
                   Code.Refusjonskode1.DN == other.Code.Refusjonskode1.DN &&
                   Code.IsIcpc == other.Code.IsIcpc &&
                   Code.IsIcd10 == other.Code.IsIcd10;
        }

        public override int GetHashCode()
        {
            return Code.Refusjonskode1.V.GetHashCode() ^
                   Code.Refusjonskode1.DN.GetHashCode() ^
                   Code.IsIcpc.GetHashCode() ^
                   Code.IsIcd10.GetHashCode();
        }
    }
}
