namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Linq;

    using FM.Common.ClientServerApi;
    using FM.Common.DataModel;
    using FM.Common.Utilities;
    using FM.Core.Repositories.Impl;

    /// <summary>
    /// The short doses (kortdoser): each a code (Value) with its text (ShortDose) and its structured dosing text
    /// (Description, the DSSN), from FEST or made here; the medications, free-text medications and preparations they
    /// are linked to with a dosing unit; and the consumption periods a short dose encodes. The FEST ones are written
    /// by KortdoseIndexer.
    /// </summary>
    public class KortdoseRepository : IKortdoseRepository
    {
        private readonly IDataContextProvider dataContextProvider;

        public KortdoseRepository(IDataContextProvider dataContextProvider)
        {
            this.dataContextProvider = dataContextProvider;
        }

        /// <summary>
        /// The short doses (the FEST ones too when asked) whose code, text or DSSN holds the filter.
        /// </summary>
        public IEnumerable<Kortdose> LoadItems(bool includeFestItems, string filter)
        {
            var db = dataContextProvider.GetNewDataContext();
            var items = db.KortdoseEntities.Where(k => includeFestItems || !k.IsFromFest).ToList();
            if (!string.IsNullOrWhiteSpace(filter))
            {
                items = items.Where(k => Contains(k.Value, filter) || Contains(k.ShortDose, filter) || Contains(k.Description, filter)).ToList();
            }

            return items.OrderBy(k => k.ShortDose).Select(k => new Kortdose { Id = k.Id, Value = k.Value, ShortDose = k.ShortDose, Description = k.Description, IsFromFest = k.IsFromFest }).ToList();
        }

        /// <summary>
        /// The medications linked to the short dose, by the name the medication search knows them by (free-text
        /// medications and preparations by their own names).
        /// </summary>
        public IEnumerable<KortdoseMedicines> GetMedicinesForKortdose(Guid kortdoseId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var kortdose = db.KortdoseEntities.FirstOrDefault(k => k.Id == kortdoseId);
            if (kortdose == null)
            {
                return new List<KortdoseMedicines>();
            }

            return db.MedicationKortdoseEntities.Where(l => l.KortdoseValue == kortdose.Value).ToList().Select(link =>
            {
                string name;
                if (link.FreetextMedicationId.HasValue)
                {
                    name = db.FreeTextMedicationEntities.Where(f => f.Id == link.FreetextMedicationId.Value).Select(f => f.Name).FirstOrDefault();
                }
                else if (link.PreparationId.HasValue)
                {
                    name = db.PreparationEntities.Where(p => p.Id == link.PreparationId.Value).Select(p => p.Name).FirstOrDefault();
                }
                else
                {
                    name = db.MedicationSearchDatas.Where(s => s.ItemId == link.MedicationId).Select(s => s.NameFormStrength).FirstOrDefault() ?? link.MedicationId;
                }

                return new KortdoseMedicines(link.Id, name, link.IsFromFest);
            }).ToList();
        }

        public IList<KortdoseAndDoseUnit> GetForMedication(string medicationId)
        {
            return ForLinks(l => l.MedicationId == medicationId);
        }

        public IList<KortdoseAndDoseUnit> GetForFreetextMedication(Guid id)
        {
            return ForLinks(l => l.FreetextMedicationId == id);
        }

        public IList<KortdoseAndDoseUnit> GetForPreparation(Guid id)
        {
            return ForLinks(l => l.PreparationId == id);
        }

        public Guid AddKortdose(string value, string kortdose, string description)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = new KortdoseEntity { Id = SequentialGuid.NewGuid(), Value = value, ShortDose = kortdose, Description = description, IsFromFest = false };
            db.KortdoseEntities.InsertOnSubmit(entity);
            db.SubmitChanges();
            return entity.Id;
        }

        /// <summary>
        /// Removes the short dose with the links made here to it.
        /// </summary>
        public void RemoveKortdose(Guid kortdoseId)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.KortdoseEntities.FirstOrDefault(k => k.Id == kortdoseId);
            if (entity != null)
            {
                db.MedicationKortdoseEntities.DeleteAllOnSubmit(db.MedicationKortdoseEntities.Where(l => l.KortdoseValue == entity.Value && !l.IsFromFest));
                db.KortdoseEntities.DeleteOnSubmit(entity);
                db.SubmitChanges();
            }
        }

        public void UpdateKortdose(Kortdose kortdose)
        {
            var db = dataContextProvider.GetNewDataContext();
            var entity = db.KortdoseEntities.FirstOrDefault(k => k.Id == kortdose.Id);
            if (entity != null)
            {
                entity.Value = kortdose.Value;
                entity.ShortDose = kortdose.ShortDose;
                entity.Description = kortdose.Description;
                db.SubmitChanges();
            }
        }

        /// <summary>
        /// Links the short dose to the medication (a free-text medication or preparation by its id) with the dosing
        /// unit; the id of the link.
        /// </summary>
        public Guid AddMedicationLink(Guid kortdoseId, MedicationType medicationType, string medicineId, CodedValue dosingUnit)
        {
            var db = dataContextProvider.GetNewDataContext();
            var kortdose = db.KortdoseEntities.First(k => k.Id == kortdoseId);
            var link = new MedicationKortdoseEntity
            {
                Id = SequentialGuid.NewGuid(),
                KortdoseValue = kortdose.Value,
                MedicationType = MedicationTypeConverter.ToChar(medicationType),
                DosingUnit = dosingUnit?.V,
                IsFromFest = false
            };
            if (medicationType == MedicationType.FreeText)
            {
                link.FreetextMedicationId = Guid.Parse(medicineId);
            }
            else if (medicationType == MedicationType.Blanding)
            {
                link.PreparationId = Guid.Parse(medicineId);
            }
            else
            {
                link.MedicationId = medicineId;
            }

            db.MedicationKortdoseEntities.InsertOnSubmit(link);
            db.SubmitChanges();
            return link.Id;
        }

        public void RemoveMedicationLink(Guid medicationKortdoseId)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.MedicationKortdoseEntities.DeleteAllOnSubmit(db.MedicationKortdoseEntities.Where(l => l.Id == medicationKortdoseId));
            db.SubmitChanges();
        }

        public KortdoseAndDoseUnit GetKortdoseInfoByShortdose(string shortdose, string medicationId)
        {
            return GetForMedication(medicationId).FirstOrDefault(k => k.ShortDose.DN == shortdose);
        }

        public KortdoseAndDoseUnit GetKortdoseInfoByDssn(string dssn, string medicationId)
        {
            return GetForMedication(medicationId).FirstOrDefault(k => k.ShortDose.OT == dssn);
        }

        /// <summary>
        /// The short dose with the code, with the given dosing unit; null when no short dose has the code.
        /// </summary>
        public KortdoseAndDoseUnit GetKortdose(string kortdoseValue, CodedValue doseUnit)
        {
            var db = dataContextProvider.GetNewDataContext();
            var kortdose = db.KortdoseEntities.FirstOrDefault(k => k.Value == kortdoseValue);
            return kortdose == null
                ? null
                : new KortdoseAndDoseUnit
                {
                    Id = kortdose.Id,
                    ShortDose = ToCodedValue(kortdose),
                    DoseUnit = doseUnit,
                    IsKortdoseFromFest = kortdose.IsFromFest,
                    ShortDoseEncoding = Encoding(db, kortdose.Value)
                };
        }

        public ShortDoseEncoding GetKortdoseEncodingForKortdose(string kortdoseValue)
        {
            return Encoding(dataContextProvider.GetNewDataContext(), kortdoseValue);
        }

        /// <summary>
        /// Replaces the consumption periods of the short dose.
        /// </summary>
        public void SaveKortdoseEncoding(ShortDoseEncoding shortDoseEncoding)
        {
            var db = dataContextProvider.GetNewDataContext();
            db.KortdoseEncodingPeriodEntities.DeleteAllOnSubmit(db.KortdoseEncodingPeriodEntities.Where(p => p.KortdoseValue == shortDoseEncoding.ShortDoseValue));
            byte number = 0;
            foreach (var period in shortDoseEncoding.Periods ?? new List<ShortDosePeriod>())
            {
                db.KortdoseEncodingPeriodEntities.InsertOnSubmit(new KortdoseEncodingPeriodEntity
                {
                    KortdoseValue = shortDoseEncoding.ShortDoseValue,
                    PeriodNr = ++number,
                    LimitedPeriod = shortDoseEncoding.LimitedMaxDays,
                    Amount = period.Amount,
                    Days = period.Days,
                    DoseringXml = period.DoseringXml?.ToString()
                });
            }

            db.SubmitChanges();
        }

        private IList<KortdoseAndDoseUnit> ForLinks(System.Linq.Expressions.Expression<Func<MedicationKortdoseEntity, bool>> which)
        {
            var db = dataContextProvider.GetNewDataContext();
            var result = new List<KortdoseAndDoseUnit>();
            foreach (var link in db.MedicationKortdoseEntities.Where(which).ToList())
            {
                var kortdose = db.KortdoseEntities.FirstOrDefault(k => k.Value == link.KortdoseValue);
                if (kortdose != null)
                {
                    result.Add(new KortdoseAndDoseUnit
                    {
                        Id = link.Id,
                        ShortDose = ToCodedValue(kortdose),
                        DoseUnit = new CodedValue { V = link.DosingUnit },
                        IsKortdoseFromFest = kortdose.IsFromFest,
                        IsLinkFromFest = link.IsFromFest,
                        ShortDoseEncoding = Encoding(db, kortdose.Value)
                    });
                }
            }

            return result;
        }

        /// <summary>
        /// The code as V, the text as DN and the DSSN as OT (KortdoseAndDoseUnit reads Kortdose and Dssn there).
        /// </summary>
        private static CodedValue ToCodedValue(KortdoseEntity kortdose)
        {
            return new CodedValue { V = kortdose.Value, DN = kortdose.ShortDose, OT = kortdose.Description };
        }

        /// <summary>
        /// Null when the short dose encodes no periods.
        /// </summary>
        private static ShortDoseEncoding Encoding(FmDataContext db, string kortdoseValue)
        {
            var periods = db.KortdoseEncodingPeriodEntities.Where(p => p.KortdoseValue == kortdoseValue).OrderBy(p => p.PeriodNr).ToList();
            if (!periods.Any())
            {
                return null;
            }

            return new ShortDoseEncoding
            {
                ShortDoseValue = kortdoseValue,
                LimitedMaxDays = periods.Any(p => p.LimitedPeriod),
                Periods = periods.Select(p => new ShortDosePeriod { Amount = p.Amount, Days = p.Days, DoseringXml = p.DoseringXml == null ? null : XElement.Parse(p.DoseringXml) }).ToList()
            };
        }

        /// <summary>
        /// Whether the short dose's encoded dosing has a fixed-time dose with interval 1 (every day), or the short dose
        /// encodes no dosing (VibItemRepository.HasMismatchingDosing: a prescription with the short dose and a daily
        /// dosing mismatches only when the short dose's own dosing is not daily).
        /// </summary>
        public static bool HasIntervalOneInDosingOrNotFound(FmDataContext db, FM.Common.DataModel.DocumentConverter.IRootDocumentConverter converter, string kortdoseValue)
        {
            var dosings = db.KortdoseEncodingPeriodEntities.Where(p => p.KortdoseValue == kortdoseValue && p.DoseringXml != null).Select(p => p.DoseringXml).ToList();
            if (!dosings.Any())
            {
                return true;
            }

            return dosings.Any(x => XElement.Parse(x).DescendantsAndSelf().Any(e => e.Name.LocalName == "Intervall" && (string)e.Attribute("V") == "1"));
        }

        private static bool Contains(string value, string filter)
        {
            return value != null && value.IndexOf(filter, StringComparison.OrdinalIgnoreCase) >= 0;
        }
    }
}
