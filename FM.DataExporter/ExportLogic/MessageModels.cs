/*
 * Models rows returned by the export queries, whose column aliases such as MsgId, MsgType,
 * MessageGenDate, DocumentId, Created and DataCompressed match these property names. The base
 * class takes three constructor flags: whether the generation date and message id should be read
 * from the document data and whether the message always joins the export flow. Each subclass fixes
 * those flags for one query and may override how GenDate is chosen, which type is assumed when
 * MsgType is empty, and whether the row counts as a message log or goes to the message file.
 */
using System;
using System.IO;
using FM.Common.DataModel;
using static FM.Common.DataModel.CodingSystems;

namespace FM.DataExporter.ExportLogic
{
    public class MessageModel : MessageModelBase
    {
        public MessageModel() : base(false, false, false)
        {
        }

        public DateTime? MessageGenDate { get; set; }
        public DateTime? Created { get; set; }
        /// <summary>
        /// The log's own generation date wins, and Created is the fallback when the row has none.
        /// </summary>
        public override DateTime? GenDate => MessageGenDate ?? Created;

        public override bool IsMessageLog => true;
    }

    public class MessageModelReadMsgIdAndGenDate : MessageModelBase
    {
        public MessageModelReadMsgIdAndGenDate() : base(true, true, false)
        {
        }

        public DateTime? Created { get; set; }
        /// <summary>
        /// base.GenDate is the settable value, so a date assigned from the document data takes
        /// precedence over Created.
        /// </summary>
        public override DateTime? GenDate => base.GenDate ?? Created;
        public override bool IsMessageLog => false;
    }

    public class MessageModelReadGenDateAndMsgIdIfMissing : MessageModelBase
    {
        public MessageModelReadGenDateAndMsgIdIfMissing() : base(true, true, false)
        {
        }

        public DateTime? Created { get; set; }
        /// <summary>
        /// The message id is read from the document only when MsgId has no value. This
        /// replaces the base rule, so the M81 exclusion does not apply here.
        /// </summary>
        public override bool ReadMsgIdFromData => String.IsNullOrWhiteSpace(MsgId);
        public override DateTime? GenDate => base.GenDate ?? Created;
    }

    public class MessageModelM1 : MessageModelBase
    {
        public MessageModelM1() : base(false, false, true)
        {
        }

        /// <summary>
        /// Set from the treatment query's computed bit, so only active eRp or iRp versions count as
        /// messages here.
        /// </summary>
        public bool IsMessage { get; set; }

        public override bool ExportToMessageFile => IsMessage;

        public override bool IsMessageLog => IsMessage;

        /// <summary>
        /// A row without a type is treated as an M1 message.
        /// </summary>
        public override String MsgType => base.MsgType ?? MessageType.MessageTypeM1().V;
    }

    public class MessageModelM2 : MessageModelBase
    {
        public MessageModelM2() : base(true, false, false)
        {
        }

        public override String MsgType => base.MsgType ?? MessageType.MessageTypeM2().V;
    }

    public class MessageModelM12OrAppRec : MessageModelBase
    {
        public MessageModelM12OrAppRec() : base(false, false, true)
        {
        }

        public DateTime? Created { get; set; }
        public DateTime? MessageGenDate { get; set; }
        public override DateTime? GenDate => MessageGenDate ?? Created;

        public override bool IsMessageLog => true;

        /// <summary>
        /// APPREC rows stay out even when the base rule would include them; ToUpper makes the check
        /// case-insensitive, and a null MsgType compares unequal to "APPREC", so it does not
        /// exclude the row.
        /// </summary>
        public override bool OutputMessageToExportFlow => base.OutputMessageToExportFlow && MsgType?.ToUpper() != "APPREC";
    }

    public class MessageModelMedicationReview : MessageModelBase
    {
        public MessageModelMedicationReview() : base(true, true, false)
        {
        }

        public override String MsgType => base.MsgType ?? MessageType.MessageTypeM251().V;
    }

    public class MessageModelMessageLogs : MessageModelBase
    {
        public MessageModelMessageLogs() : base(false, false, false)
        {
        }

        public DateTime? Created { get; set; }
        public DateTime? MessageGenDate { get; set; }
        public override DateTime? GenDate => MessageGenDate ?? Created;
        public override bool IsMessageLog => true;
    }

    public class MessageModelBase : IMessageModel, IDocumentModel
    {
        /// <summary>
        /// Set once by the constructor and combined with MsgType by the properties below.
        /// </summary>
        private readonly bool outputMessageToExportFlow;
        private readonly bool readGenDate;
        private readonly bool readMsgId;

        public MessageModelBase(bool readGenDate, bool readMsgId, bool outputMessageToExportFlow)
        {
            this.readGenDate = readGenDate;
            this.readMsgId = readMsgId;
            this.outputMessageToExportFlow = outputMessageToExportFlow;
        }

        public Guid? Id { get; set; }
        public Guid? ParentId { get; set; }
        public Guid? DocumentId { get; set; }
        public String Compression { get; set; }
        public Stream DataCompressed { get; set; }
        public String DataUncompressed { get; set; }
        public String MsgId { get; set; }
        public Guid? PrescriptionId { get; set; }
        public virtual String MsgType { get; set; }
        public virtual DateTime? GenDate { get; set; }
        /// <summary>
        /// Example: a DocumentId of some Guid g gives "g.xml"; with no DocumentId there is no file
        /// name.
        /// </summary>
        public String FileName => DocumentId == null ? null : $"{DocumentId}.xml";
        public virtual bool ExportToMessageFile => true;

        public virtual bool IsMessageLog => false;
        public string State { get; set; }

        /// <summary>
        /// The type is upper-cased before comparing, so an M81 message never reads its generation
        /// date from data whatever the flag says.
        /// </summary>
        public bool ReadGenDateFromData => readGenDate && MsgType?.ToUpper() != MessageType.MessageTypeM81().V;

        public virtual bool ReadMsgIdFromData => readMsgId && MsgType?.ToUpper() != MessageType.MessageTypeM81().V;

        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is true when the flag is set, or when MsgType
        /// is not blank and is M1, M12, M15, or a delivery type other than M81. Example: flag false
        /// and MsgType null gives false.
        /// </summary>
        public virtual bool OutputMessageToExportFlow => outputMessageToExportFlow || !String.IsNullOrWhiteSpace(MsgType) && (MsgType.ToUpper() == MessageType.MessageTypeM1().V || MsgType.ToUpper() == MessageType.MessageTypeM12().V || MsgType.ToUpper() == MessageType.MessageTypeM15().V || MsgType.ToUpper() != MessageType.MessageTypeM81().V && MessageType.IsDelivery(MsgType.ToUpper()));

    }
}
