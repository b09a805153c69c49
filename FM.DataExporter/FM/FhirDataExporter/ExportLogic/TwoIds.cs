using System;
using System.Collections.Generic;

namespace FM.FhirDataExporter.ExportLogic
{
    /// <summary>
    /// Store both string and Guid identifiers.
    /// Easier finding the items being searched for
    /// when one Id value is available instead of both.
    /// </summary>
    public class TwoIds
    {
        public TwoIds() { }

        public string MessageId { get; set; }
        public Guid? DocumentId { get; set; }
    }

    /// <summary>
    /// Store both string and Guid identifiers and some meta information.
    /// This class is a convenient storage class that holds both message
    /// id and document id used between logic that crafts messages and
    /// file handling.
    /// </summary>
    public partial class ExportPatientMessage : TwoIds
    {
        public string RawMessage { get; set; }
        public Guid PrescriptionId { get; set; }
        public DateTime? Created { get; set; }
        public string MessageType { get; set; }
    }

    /// <summary>
    /// ToDictionary() works when a list can has the same key occurring
    /// multiple times. Since we index on both message and document ids
    /// and don't know which might be null, this causes problems.
    /// This class manages that problem by keeping track of
    /// which items have been indexed with both, which only
    /// have been indexed with a messageId, and which only with a
    /// Document id.
    /// 
    /// Changes to the list must be done via special Add, AddRange, and Remove methods.
    /// 
    /// Dictionaries are being rebuilt to speed up lookups on large datasets.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class TwoIdList<T> : List<T> where T : TwoIds
    {
        private readonly Dictionary<string, int> sIdx;
        private readonly Dictionary<Guid, int> gIdx;

        public TwoIdList()
        {
            sIdx = new Dictionary<string, int>();
            gIdx = new Dictionary<Guid, int>();
        }
        public TwoIdList(IEnumerable<T> list)
            : this()
        {
            foreach (var x in list)
                Add(x);
        }

        /// <summary>
        /// Items without a document id are dropped. An item whose document id is already listed
        /// only adds its message id to that entry, and only when the entry has none and the message
        /// id is new; otherwise the item is ignored.
        /// </summary>
        internal new void Add(T ids)
        {
            //Ignore items without a document id
            if (!ids.DocumentId.HasValue) return;

            switch (CheckIndex(ids.MessageId, ids.DocumentId.Value))
            {
                case HelperClasses.AddIdInfo.Both:
                    // Indexes point to the position the item is about to take, so they must be
                    // stored before base.Add.
                    sIdx.Add(ids.MessageId, Count);
                    gIdx.Add(ids.DocumentId.Value, Count);
                    base.Add(ids);
                    break;

                case HelperClasses.AddIdInfo.DocIdOnly:
                    gIdx.Add(ids.DocumentId.Value, Count);
                    base.Add(ids);
                    break;

                case HelperClasses.AddIdInfo.MsgIdOnly:
                    // Finds the entry holding this document id that still lacks a message id; the
                    // item is ignored if no such entry exists.
                    var idx = base.FindIndex(x => x.DocumentId == ids.DocumentId && string.IsNullOrWhiteSpace(x.MessageId));
                    if (idx < 0) break;
                    base[idx].MessageId = ids.MessageId;
                    sIdx.Add(ids.MessageId, idx);
                    break;
            }
        }

        private HelperClasses.AddIdInfo CheckIndex(string msgId, Guid docId)
        {
            // The status is None when both ids are already known or the message id is blank, and
            // then nothing is added.
            var status = ContainsDocId(docId) ? HelperClasses.AddIdInfo.None : HelperClasses.AddIdInfo.DocIdOnly;

            if (!string.IsNullOrWhiteSpace(msgId) && !ContainsMsgId(msgId))
                status = status == HelperClasses.AddIdInfo.DocIdOnly
                    ? HelperClasses.AddIdInfo.Both
                    : HelperClasses.AddIdInfo.MsgIdOnly;

            return status;
        }

        internal new void AddRange(IEnumerable<T> list)
        {
            foreach (var x in list)
                Add(x);
        }

        internal new void Remove(T ids)
        {
            base.Remove(ids);
            // Removing an item shifts the positions after it, so every stored position must be
            // rebuilt.
            Reindex(); //resets all information about the index
        }

        public void Reindex()
        {
            //resets all information about the index
            sIdx.Clear();
            gIdx.Clear();
            // Replays the add checks in order, so for a duplicate id the first position wins.
            for (var i = 0; i < Count; ++i)
            {
                var x = base[i];
                if (x.DocumentId == null) continue;

                if (CheckIndex(x.MessageId, x.DocumentId.Value) == HelperClasses.AddIdInfo.Both)
                    sIdx.Add(x.MessageId, i);
                gIdx.Add(x.DocumentId.Value, i);
            }
        }

        public bool ContainsMsgId(string id) { return sIdx.ContainsKey(id); }
        public bool ContainsDocId(Guid id) { return gIdx.ContainsKey(id); }

        /// <summary>
        /// Throws KeyNotFoundException when the id is not indexed; check with ContainsMsgId or
        /// ContainsDocId first.
        /// </summary>
        public T LookupMsgId(string id) { return base[sIdx[id]]; }
        public T LookupDocId(Guid id) { return base[gIdx[id]]; }
    }


    public class StoppableBackgroundWorker : System.ComponentModel.BackgroundWorker
    {
        private System.Threading.Thread wt;

        protected override void OnDoWork(System.ComponentModel.DoWorkEventArgs args)
        {
            // The worker thread is stored so that Stop can abort it.
            wt = System.Threading.Thread.CurrentThread;
            try
            {
                base.OnDoWork(args);
            }
            catch (System.Threading.ThreadAbortException) // Thread.Abort() was called
            {
                args.Cancel = true;
                // Without ResetAbort the abort would be raised again at the end of the catch
                // block.
                System.Threading.Thread.ResetAbort();
            }
            finally
            {
                wt = null;
            }
        }

        public void Stop()//raises ThreadAbortException
        {
            var thread = wt;
            if (thread != null)
            {
                thread.Abort();
                wt = null;
            }
        }
    }
}
