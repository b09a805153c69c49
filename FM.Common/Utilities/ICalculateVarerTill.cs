/*
 * Declares a contract whose overload pairs take the prescribed amount either as one quantity or as
 * a package count with package details, plus reiterations, form and dose unit, returning a
 * nullable date or a total quantity.
 */
using System;
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.DEPRECATED.V2010_04_01;

namespace FM.Common.Utilities
{
    public interface ICalculateVarerTill
    {
        /// <summary>
        /// The nullable return type lets an implementation report that no date could be worked out.
        /// </summary>
        DateTime? Calculate(CodedValue kortDose, PhysicalQuantity prescribedAmount, int reiterations, CodedValue galenicForm, CodedValue doseUnit, DateTime? treatmentStartDate);
        DateTime? Calculate(CodedValue kortDose, int numberOfPackages, IList<Pakningsinfo> pakningsinfos, int reiterations, CodedValue galenicForm, CodedValue doseUnit, DateTime? treatmentStartDate);

        double? CalculateYearlyUsage(CodedValue kortDose);

        PhysicalQuantity CalculateTotalPrescribed(PhysicalQuantity prescribedAmount, int reiterations,
            CodedValue galenicForm, CodedValue doseUnit);

        PhysicalQuantity CalculateTotalPrescribed(int numberOfPackages, IList<Pakningsinfo> pakningsinfos,
            int reiterations, CodedValue galenicForm, CodedValue doseUnit);
    }
}
