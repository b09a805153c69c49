namespace FM.Core.Businesslogic.MultidoseHandlers
{
    using System.Collections.Generic;
    using System.Linq;

    using VALMEBEX.Common.DataModel;

    using FM.Common.DataModel;
    using FM.Common.DataModel.M912.V2018_07_01;
    using FM.Common.Framework;
    using FM.Core.Repositories;

    /// <summary>
    /// Class for compare addresses between M12 and M25 and update patient if different.
    /// <para>
    /// Patient is saved if there is different and patient address will be updated.
    /// </para>
    /// </summary>
    public class CompareAndUpdatePatientAddresses : ICompareAndUpdatePatientAddresses
    {
        /// <summary>
        /// Service for get patient from local database or external database
        /// </summary>
        private readonly IPatientRepository patientRepository;

        /// <summary>
        /// The base64 decoder.
        /// </summary>
        private readonly ITryToParseAndValidateXmlFromBase64 base64Decoder;

        /// <summary>
        /// Initializes a new instance of the <see cref="CompareAndUpdatePatientAddresses"/> class.
        /// </summary>
        /// <param name="patientRepository">The patient repository.</param>
        /// <param name="base64Decoder">The base64 decoder.</param>
        public CompareAndUpdatePatientAddresses(
            IPatientRepository patientRepository,
            ITryToParseAndValidateXmlFromBase64 base64Decoder)
        {
            this.patientRepository = patientRepository;
            this.base64Decoder = base64Decoder;
        }

        /// <summary>
        /// The execute.
        /// </summary>
        /// <param name="m912">The M912 message</param>
        /// <param name="m25">The M25 message</param>
        /// <param name="patient">The patient in local DB</param>
        public void CompareAndUpdate(M912 m912, M25Item m25, PatientItem patient)
        {
            // Without a stored patient there is nothing to merge into, so the messages are not
            // decoded at all.
            if (patient == null)
            {
                // nothing to compare, and nothing to update
                return;
            }

            var addresses = new List<FM.Common.DataModel.MsgHead.V2006_05_24.Address>();

            // get from M25
            if (m25?.M25Message != null)
            {
                var m25Message = (FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead)m25.M25Message;
                if (m25Message?.MsgInfo?.Patient?.Address != null)
                {
                    addresses.Add(m25Message.MsgInfo.Patient.Address);
                }
            }

            // get from M12
            if (m912?.Pasient != null)
            {
                foreach (var base64Message in m912.Pasient.VarerIBrukB64)
                {
                    var varerIBrukMessage =
                        this.base64Decoder.TryParseAndValidateXml<FM.Common.DataModel.MsgHead.V2006_05_24.MsgHead>(base64Message, false);
                    
                    if (varerIBrukMessage?.MsgInfo?.Patient?.Address != null)
                    {
                        addresses.Add(varerIBrukMessage.MsgInfo.Patient.Address);
                    }
                }
            }

            var isDifferent = false;
            // A null or empty list is replaced with a fresh list so that Any and Add below always
            // have a list to work on.
            if (patient.PatientAddress == null || !patient.PatientAddress.Any())
            {
                patient.PatientAddress = new List<FM.Common.DataModel.MsgHead.V2006_05_24.Address>();
            }

            // M25 addresses are collected before M12 ones, so when several carry the same type,
            // the last M12 address's fields end up on the patient.
            foreach (var item in addresses)
            {
                // check if result1 has item
                if (patient.PatientAddress.Any(i => item.Type != null && i.Type != null && i.Type.V == item.Type.V))
                {
                    // if result2 not have item or item is different, just replace it
                    if (patient.Patient?.Address == null ||
                        patient.Patient.Address.Type != null && item.Type != null && patient.Patient.Address.Type.V != item.Type.V)
                    {
                        isDifferent = true;

                        // Uses the same Type.V key as the Any check above, so First always finds
                        // an entry here. Only the six postal fields are copied; the type and any
                        // other fields of the stored address are kept.
                        var address1Item = patient.PatientAddress.First(i => i.Type != null && i.Type.V == item.Type.V);
                        address1Item.City = item.City;
                        address1Item.Country = item.Country;
                        address1Item.County = item.County;
                        address1Item.PostalCode = item.PostalCode;
                        address1Item.Postbox = item.Postbox;
                        address1Item.StreetAdr = item.StreetAdr;
                    }
                }

                // if result1 not has item, add it
                if (patient.PatientAddress.Any(i => item.Type != null && i.Type != null && i.Type.V == item.Type.V))
                {
                    continue;
                }

                // if result2 not have item or item is different, add it
                if (patient.Patient?.Address == null ||
                    patient.Patient.Address.Type != null && item.Type != null && patient.Patient.Address.Type.V != item.Type.V)
                {
                    // new address type is different
                    isDifferent = true;
                    // Adds the incoming instance itself, so a later address of the same type in
                    // this message set goes down the update path against it.
                    patient.PatientAddress.Add(item);
                }
            }

            // The repository is called only when at least one address was updated or added;
            // otherwise the patient is left unsaved.
            if (isDifferent)
            {
                // save
                this.patientRepository.Update(patient, false);
            }
        }
    }
}
