/*
 * Wraps one MsgHead that carries an M96 document and exposes what it holds. The constructor
 * rejects a null message, then Init takes the single M96 and, unless only patient info is wanted,
 * decodes every Base64Container in the message as UTF-8 XML into a MsgHead, keeping those of type
 * M1. The properties give the M96 list elements, the patient's Fnr and AndreFnr, and the kept
 * MsgHeads by Id or as a whole list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using static FM.Common.DataModel.CodingSystems;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using FM.Common.DataModel.Stds.Base64;

namespace FM.Core.Businesslogic.ReseptFormidler
{
    public class M96Processor
    {
        private MsgHead message;
        private M96 m96;

        /// <summary>
        /// Filled only during construction by Init, and left empty when the processor is built for
        /// patient info only.
        /// </summary>
        private readonly IList<MsgHead> resepts;

        public M96Processor(MsgHead message)
            : this(message, false)
        {
        }

        /// <summary>
        /// With initForPatientInfo true only the M96 is read, so Resept finds nothing and Resepts
        /// returns an empty list.
        /// </summary>
        public M96Processor(MsgHead message, bool initForPatientInfo)
        {
            if (message == null)
            {
                throw new ArgumentNullException("message", "must provide an M9.6 message to the processor");
            }

            this.message = message;
            this.resepts = new List<MsgHead>();

            this.Init(initForPatientInfo);
        }

        public IList<M96.ListeelementLocalType> ListeElements
        {
            get
            {
                return this.m96.Listeelement;
            }
        }

        public M96 M96Message
        {
            get
            {
                return this.m96;
            }
        }

        public string PId
        {
            get
            {
                // Null when the M96 or its PasientInfo is missing.
                return this.M96Message?.PasientInfo?.Fnr;
            }
        }

        public IList<string> OtherPIds
        {
            get
            {
                return this.M96Message?.PasientInfo?.AndreFnr;
            }
        }

        public MsgHead Resept(string id)
        {
            // Returns the first kept MsgHead whose Id matches, or null when none does.
            return this.resepts.Where(x => x.Id == id).FirstOrDefault();
        }

        public IList<MsgHead> Resepts()
        {
            // Hands out the processor's own list, so additions made by a caller are seen by later
            // calls to Resept.
            return this.resepts;
        }

        private void Init(bool initForPatientInfo)
        {
            this.m96 = message.FindSingleDocument<M96>();

            if (!initForPatientInfo)
            {
                // The other resepts
                foreach (var document in this.message.FindDocuments<Base64Container>())
                {
                    // Bytes that are not well-formed XML make XElement.Parse throw, which fails
                    // the constructor.
                    var resept = (MsgHead) XElement.Parse(Encoding.UTF8.GetString(document.TypedValue));
                    // Embedded messages of any other type are dropped.
                    if (resept.MessageClassType == MessageType.MessageTypeM1())
                    {
                        this.resepts.Add(resept);
                    }
                }
            }
        }
    }
}
