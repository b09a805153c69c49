/*
 * Carries one answer to a question, linked by QuestionId, with a coded type, comment and times;
 * the nullable Sent and Accepted allow an unset state besides true and false.
 */
using System;
using System.Runtime.Serialization;

namespace FM.Common.ClientServerApi
{
  [DataContract]
  public class PrescriptionAnswer
  {
    [DataMember]
    public Guid Id { get; set; }

    [DataMember]
    public DataModel.CodedValue Type { get; set; }

    [DataMember]
    public string Comment { get; set; }

    [DataMember]
    public DateTime? Timestamp { get; set; }

    [DataMember]
    public Guid QuestionId { get; set; }

    [DataMember]
    public DateTime? SentTimestamp { get; set; }

    [DataMember]
    public bool? Sent { get; set; }

    [DataMember]
    public bool? Accepted { get; set; }
  }
}
