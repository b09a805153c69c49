/*
 * Form input for a report: an institution, an optional ward and a date range, plus SelectListItem
 * lists for selection controls and an error text. Attributes enforce the required fields, and
 * Validate adds the cross-field date rule.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Web.Mvc;
using FM.Common.Framework.I18N;

namespace FM.WebReports.Models
{
    public class HReportParameters : IValidatableObject
    {
        [Required]
        public string InstitutionHerId { get; set; }

        /// <summary>
        /// Has no Required attribute, so it may be left empty.
        /// </summary>
        public string SelectedWardName { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}")]
        public DateTime DateFrom { get; set; }

        [Required]
        [DataType(DataType.Date)]
        [DisplayFormat(DataFormatString = "{0:d}")]
        public DateTime DateTo { get; set; }

        public IEnumerable<SelectListItem> AllInstitutions { get; set; }
        public IEnumerable<SelectListItem> Wards { get; set; }
        public string ErrorMessages { get; set; }

        public IEnumerable<ValidationResult> Validate(ValidationContext validationContext)
        {
            // Equal dates pass; only a DateFrom later than DateTo fails, and the message is
            // attached to both fields so each one shows it.
            if (DateFrom > DateTo)
            {
                yield return new ValidationResult(I18NProperties.Instance.WebReportsInvalidDateInterval, new[] { "DateFrom", "DateTo" });
            }
        }
    }
}
