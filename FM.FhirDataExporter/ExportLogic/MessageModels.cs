/*
 * Row models whose property names match the column aliases of the export queries, one class per
 * query shape. Each subclass passes three switches to MessageModelBase saying whether the
 * generation date and message id should be read from the message content and whether the message
 * always goes to the export flow. Subclasses also supply a default message type or derive GenDate
 * from fallback columns.
 */
using static FM.Common.DataModel.CodingSystems;
using System;
using System.IO;

namespace FM.FhirDataExporter.ExportLogic
{
    public class MessageModel : MessageModelBase
    {
        public MessageModel()
            : base(false, false, false) { }
    }

    public class MessageModelReadMsgIdAndGenDate : MessageModelBase
    {
        public MessageModelReadMsgIdAndGenDate()
            : base(true, true, false) { }
        public DateTime? Created { get; set; }
        /// <summary>
        /// The stored generation date wins; for example a row with a null GenDate column and
        /// Created set returns Created.
        /// </summary>
        public override DateTime? GenDate => base.GenDate ?? Created;
    }

    public class MessageModelReadGenDateAndMsgIdIfMissing : MessageModelBase
    {
        public MessageModelReadGenDateAndMsgIdIfMissing()
            : base(true, true, false) { }
        public DateTime? Created { get; set; }
        /// <summary>
        /// Reads the id from the data only when the row has none.
        /// </summary>
        public override bool ReadMsgIdFromData => string.IsNullOrWhiteSpace(MsgId);
        public override DateTime? GenDate => base.GenDate ?? Created;
    }

    public class MessageModelM1 : MessageModelBase
    {
        public MessageModelM1()
            : base(false, false, true) { }
        public bool IsMessage { get; set; }
        /// <summary>
        /// Only rows whose IsMessage column is true are written to the message file.
        /// </summary>
        public override bool ExportToMessageFile => IsMessage;
        public override string MsgType => base.MsgType ?? MessageType.MessageTypeM1().V;
    }

    public class MessageModelM2 : MessageModelBase
    {
        public MessageModelM2()
            : base(true, false, false) { }
        public override string MsgType => base.MsgType ?? MessageType.MessageTypeM2().V;
    }

    public class MessageModelM12OrAppRec : MessageModelBase
    {
        public MessageModelM12OrAppRec()
            : base(false, false, true) { }
        public DateTime? Created { get; set; }
        public DateTime? MessageGenDate { get; set; }
        public override DateTime? GenDate => MessageGenDate ?? Created;
        /// <summary>
        /// The base switch is on, so every row goes to the export flow except application receipts;
        /// a null MsgType compares unequal to "APPREC" and is still output.
        /// </summary>
        public override bool OutputMessageToExportFlow => base.OutputMessageToExportFlow && MsgType?.ToUpper() != "APPREC";
    }

    public class MessageModelMedicationReview : MessageModelBase
    {
        public MessageModelMedicationReview()
            : base(true, true, false) { }
        public override string MsgType => base.MsgType ?? MessageType.MessageTypeM251().V;
    }

    public class MessageModelMessageLogs : MessageModelBase
    {
        public MessageModelMessageLogs()
            : base(false, false, false) { }
        public DateTime? Created { get; set; }
        public DateTime? MessageGenDate { get; set; }
        public override DateTime? GenDate => MessageGenDate ?? Created;
    }

    public class MessageModelBase : IMessageModel, IDocumentModel
    {

        private readonly bool outputMessageToExportFlow;
        private readonly bool readGenDate;
        private readonly bool readMsgId;

        public MessageModelBase(bool readGenDate, bool readMsgId, bool outputMessageToExportFlow)
        {
            this.readGenDate = readGenDate;
            this.readMsgId = readMsgId;
            this.outputMessageToExportFlow = outputMessageToExportFlow;
        }

        public Guid? DocumentId { get; set; }
        public string Compression { get; set; }
        public Stream DataCompressed { get; set; }
        public string DataUncompressed { get; set; }

        public string MsgId { get; set; }
        public Guid? PrescriptionId { get; set; }
        public virtual string MsgType { get; set; }
        public virtual DateTime? GenDate { get; set; }
        public string FileName => DocumentId != null ? DocumentId + ".xml" : null;
        public virtual bool ExportToMessageFile => true;
        /// <summary>
        /// Both read switches are off for M81 messages whatever the constructor passed; with a null
        /// MsgType the comparison is unequal, so the switch alone decides.
        /// </summary>
        public bool ReadGenDateFromData => readGenDate && (MsgType?.ToUpper() != MessageType.MessageTypeM81().V);
        public virtual bool ReadMsgIdFromData => readMsgId && (MsgType?.ToUpper() != MessageType.MessageTypeM81().V);
        /// <summary>
        /// &amp;&amp; binds tighter than ||, so this is the constructor switch, or a non-blank type
        /// that is M1, M12, M15, or a delivery type other than M81.
        /// </summary>
        public virtual bool OutputMessageToExportFlow =>
            outputMessageToExportFlow ||
            !string.IsNullOrWhiteSpace(MsgType) &&
                (MsgType.ToUpper() == MessageType.MessageTypeM1().V ||
                MsgType.ToUpper() == MessageType.MessageTypeM12().V ||
                MsgType.ToUpper() == MessageType.MessageTypeM15().V ||
                (MsgType.ToUpper() != MessageType.MessageTypeM81().V && MessageType.IsDelivery(MsgType.ToUpper())));
    }
}
