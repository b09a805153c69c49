/*
 * Wraps a warning element from SLV kept as raw XML and reads its fields through a typed view made
 * by converting the XElement to OppfVarselSlv. Apart from IsMarkedAsHandled, the stored element is
 * the only state, and each property converts it again on every read. The constructor offers the
 * first eight actions. Equality and hashing use only the coded type, header and text.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using FM.Common.DataModel.M30.V2013_10_08;
using FM.Common.DataModel.Stds;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class SlvWarning : DataWarning
    {
        [DataMember]
        private readonly XElement oppfVarselSlv;

        public SlvWarning(XElement oppfVarselSlv)
        {
            this.oppfVarselSlv = oppfVarselSlv;
            allowedActions.Add(Actions.Renew);
            allowedActions.Add(Actions.RenewWithChange);
            allowedActions.Add(Actions.Update);
            allowedActions.Add(Actions.UpdateWithChange);
            allowedActions.Add(Actions.Import);
            allowedActions.Add(Actions.ImportWithChange);
            allowedActions.Add(Actions.StopPrescription);
            allowedActions.Add(Actions.Cancel);
        }

        [DataMember]
        public bool IsMarkedAsHandled { get; set; }

        private OppfVarselSlv Warning
        {
            // Callers read VarselSlv without null checks, so Date, Header, WarningText and Url
            // require a VarselSlv element.
            get { return (OppfVarselSlv)oppfVarselSlv; }
        }

        public DateTime Date
        {
            get { return Warning.VarselSlv.FraDato; }
        }

        /// <summary>
        /// Coding code Warning.VarselSlv.Type
        /// </summary>
        public CV CodedType
        {
            get { return Warning.VarselSlv.Type; }
        }

        public string Type
        {
            get { return (CodedType == null) ? (string.Empty) : CodedType.DN; }
        }

        public string Header
        {
            get { return Warning.VarselSlv.Overskrift; }
        }

        public string WarningText
        {
            get { return Warning.VarselSlv.Varseltekst; }
        }

        public string Url
        {
            get
            {
                // When a link is present, its Www and V must also be set.
                return (Warning.VarselSlv.Lenke == null) ? (string.Empty) : Warning.VarselSlv.Lenke.Www.V.ToString();
            }
        }

        public string Id
        {
            get { return Warning.Id; }
        }

        /// <summary>
        /// Equal when the coded type, header and text match. Date, Id and IsMarkedAsHandled are not
        /// compared. CodedType is compared by its code V.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Requiring the exact type means an instance of a derived type never equals a base
            // instance, which keeps Equals symmetric.
            if (obj == null || GetType() != obj.GetType())
            {
                return false;
            }

            SlvWarning slvWarning = obj as SlvWarning;
            return slvWarning != null && CodedType?.V == slvWarning.CodedType?.V &&
                Header == slvWarning.Header && WarningText == slvWarning.WarningText;
        }

        /// <summary>
        /// Built from the same three fields as Equals, so equal warnings hash alike; Union in
        /// MedicationWarnings relies on this.
        /// </summary>
        public override int GetHashCode()
        {
            // A missing CodedType, V, Header or WarningText hashes as 0.
            return (CodedType?.V?.GetHashCode() ?? 0) ^ (Header?.GetHashCode() ?? 0) ^ (WarningText?.GetHashCode() ?? 0);
        }
    }
}
