/*
 * Reads and appends PLL information extensions on a Basic resource, and combines the flags of all
 * entries into single answers.
 */
using Hl7.Fhir.Model;
using System.Collections.Generic;
using System.Linq;

namespace SFM.Fhir.Model.Extensions.PllInfo {

    public class PllInfoWrapper {
        private readonly Basic basic;

        public PllInfoWrapper(Basic basic) {
            this.basic = basic;
        }

        public Basic Basic => basic;

        /// <summary>
        /// Each read creates fresh wrappers and returns null, not an empty list, when there are
        /// none, which is why the members below fall back to an empty sequence. The setter only
        /// appends.
        /// </summary>
        public IEnumerable<MetadataPll> MetadataPll {
            get {
                var list = basic.GetExtensions("http://alnotec.no/fhir/StructureDefinition/sfm-pllInformation");

                return list != null && list.Any() ? list.Select(extension => new MetadataPll(extension)).ToList() : null;
            }
            set => basic.Extension.AddRange(value.Select(x => x.Extension));
            
        }

        /// <summary>
        /// True when any entry has createPLL set to true. Flags null, false and true give true, and
        /// no entries give false.
        /// </summary>
        public bool CreatePll => (MetadataPll ?? Enumerable.Empty<MetadataPll>()).Select(metadataPll => metadataPll.Extension.GetBoolExtension("createPLL")).Any(createPll => createPll.HasValue && createPll.Value);

        public bool IsSubstitute => (MetadataPll ?? Enumerable.Empty<MetadataPll>()).Select(metadataPll => metadataPll.Extension.GetBoolExtension("substitute")).Any(isSubstitute => isSubstitute.HasValue && isSubstitute.Value);

        public IEnumerable<ResourceReference> RelatedParties => (MetadataPll ?? Enumerable.Empty<MetadataPll>()).Select(metadataPll => metadataPll.Extension.GetExtensionValue<ResourceReference>("relatedparties")).ToList();
    }
}
