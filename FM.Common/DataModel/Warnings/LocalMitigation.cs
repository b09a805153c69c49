/*
 * Extends a mitigation with a question code, the ids of linked history entries and an external
 * flag. Its coded value is built from that code and the Base64 form of the mitigation's JSON.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using static FM.Common.DataModel.CodingSystems;

namespace FM.Common.DataModel.Warnings
{
    [DataContract]
    public class LocalMitigation : Mitigation
    {
        private readonly CodedValue questionCode;
        public LocalMitigation(Guid id, string evidence, string comment, DateTime? handledTime, PractitionerRole practitionerRole, CodedValue code, IList<string> implicated, IEnumerable<Guid> historyIds, bool? isExternal) 
                : base(id, evidence, comment, handledTime, practitionerRole, implicated)
        {
            questionCode = code;
            // A null historyIds stays null rather than becoming an empty list, while a given
            // sequence is copied; a null isExternal becomes false.
            HistoryIds = historyIds != null ? historyIds.ToList() : null;
            IsExternal = isExternal ?? false;
        }

        [DataMember]
        public IList<Guid> HistoryIds { get; private set; }

        [DataMember]
        public bool IsExternal { get; private set; }

        public CodedValue CodedValue
        {
            get
            {
                return PrescriptionQuestionTypes.SpecifyOt(questionCode, ToBase64());
            }
        }
    }
}
