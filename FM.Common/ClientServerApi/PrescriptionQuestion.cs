/*
 * Turns pharmacy question messages from the M251 and M252 formats into one serializable question
 * record, with an optional answer attached. The two FromSporsmal factories map fields the same
 * way: each gives the question and its answer new sequential ids, turns blank comments into null,
 * and uses the injected clock when the message has no timestamp. Neither factory sets Source,
 * Accepted, Sent, SentTimestamp, NotVisible or Pll, so callers must fill these in. SourceToString
 * and StringToQuestionSource convert the source to and from the codes "1" and "2".
 */
using System;
using System.Runtime.Serialization;
using FM.Common.DataModel;
using FM.Common.DataModel.M251.V2013_10_08;
using FM.Common.DataModel.M252.V2013_10_08;
using FM.Common.Framework;
using FM.Common.Utilities;

namespace FM.Common.ClientServerApi
{
    /// <summary>
    /// A pharmacy question with its answer, built from either of two message formats.
    /// </summary>
    [DataContract]
    public class PrescriptionQuestion
    {
        /// <summary>
        /// The factories fill this with a new sequential guid, and any answer points back to it
        /// through its QuestionId.
        /// </summary>
        [DataMember]
        public Guid Id { get; set; }
        [DataMember]
        public CodedValue Type { get; set; }
        [DataMember]
        public string Comment { get; set; }
        [DataMember]
        public string Institution { get; set; }
        [DataMember]
        public string Pharmacy { get; set; }
        [DataMember]
        public DateTime? Timestamp { get; set; }
        [DataMember]
        public PrescriptionAnswer Answer { get; set; }
        /// <summary>
        /// Null here means no value was recorded, which is different from false; the factories
        /// leave it null.
        /// </summary>
        [DataMember]
        public bool? Accepted { get; set; }
        [DataMember]
        public bool? Sent { get; set; }
        [DataMember]
        public DateTime? SentTimestamp { get; set; }
        [DataMember]
        public bool NotVisible { get; set; }
        [DataMember]
        public string Pll { get; set; }
        [DataMember]
        public QuestionSource Source { get; set; }

        /// <summary>
        /// Any source other than M251 maps to "2".
        /// </summary>
        public static string SourceToString(QuestionSource source)
        {
            // Round trip: M251 gives "1" and reads back as M251, while every other member gives
            // "2" and reads back as M252.
            return source == QuestionSource.M251 ? "1" : "2";
        }

        /// <summary>
        /// Anything but "1", including null or unknown text, is read as M252.
        /// </summary>
        public static QuestionSource StringToQuestionSource(string source)
        {
            // The comparison is exact, so text such as " 1" or "01" also becomes M252.
            return source == "1" ? QuestionSource.M251 : QuestionSource.M252;
        }

        /// <summary>
        /// The answer's question id is set to the new question id, so the two stay linked once
        /// stored.
        /// </summary>
        public static PrescriptionQuestion FromSporsmal(FM.Common.DataModel.M252.V2013_10_08.Sporsmal q, IClock clock)
        {
            // The id is made before the object is built so the nested answer can reference it
            // inside the same initializer.
            var id = SequentialGuid.NewGuid();
            // DateTime.MinValue, the value of an unset DateTime, counts as missing and is replaced
            // by clock.Now. A whitespace-only remark such as "  " becomes a null comment.
            return new PrescriptionQuestion
                {
                    Id = id,
                    Type = (CodedValue) q.Kode,
                    Comment = !String.IsNullOrWhiteSpace(q.Merknad) ? q.Merknad : null,
                    Timestamp = q.Tidspunkt == DateTime.MinValue ? clock.Now : q.Tidspunkt,
                    Institution = q.Mottaker,
                    Pharmacy = q.Stiller,
                    Answer = q.Svar == null
                        ? null
                        : new PrescriptionAnswer
                            {
                                Id = SequentialGuid.NewGuid(),
                                QuestionId = id,
                                Type = (CodedValue) q.Svar.Kode,
                                Comment = !string.IsNullOrWhiteSpace(q.Svar.Merknad) ? q.Svar.Merknad : null
                            }
                };
        }

        /// <summary>
        /// Same mapping for the M251 format; keep both overloads in step when one changes.
        /// </summary>
        public static PrescriptionQuestion FromSporsmal(FM.Common.DataModel.M251.V2013_10_08.Sporsmal q, IClock clock)
        {
            // Must match the M252 overload above, including creating the id first for the answer
            // link.
            var id = SequentialGuid.NewGuid();
            return new PrescriptionQuestion
            {
                Id = id,
                Type = (CodedValue)q.Kode,
                Comment = !string.IsNullOrWhiteSpace(q.Merknad) ? q.Merknad : null,
                Timestamp = q.Tidspunkt == DateTime.MinValue ? clock.Now : q.Tidspunkt,
                Institution = q.Mottaker,
                Pharmacy = q.Stiller,
                Answer = q.Svar == null
                    ? null
                    : new PrescriptionAnswer
                    {
                        Id = SequentialGuid.NewGuid(),
                        QuestionId = id,
                        Type = (CodedValue)q.Svar.Kode,
                        Comment = !string.IsNullOrWhiteSpace(q.Svar.Merknad) ? q.Svar.Merknad : null
                    }
            };
        }
    }
}
