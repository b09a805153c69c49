using System.Collections.Concurrent;
using System.Linq;
using FM.Common.ClientServerApi;
using FM.Common.DataModel.M30.V2013_10_08;

namespace FM.Common.DataModel
{
    /// <summary>
    /// The instance side of CodingSystems: the code lists that come from FEST (M30 OppfKodeverk),
    /// fetched once per instance from the coding system service by their OID. A list the service
    /// does not have (null) leaves each coding system on its built-in values.
    /// </summary>
    public partial class CodingSystems
    {
        private readonly IWcfCodingSystemService codingSystemService;
        private readonly ConcurrentDictionary<string, OppfKodeverk> kodeverks = new ConcurrentDictionary<string, OppfKodeverk>();

        private IAtcCodes atcCodes;
        private IProductGroup productGroup;
        private IForm form;
        private IPackageSizeUnit packageSizeUnit;
        private IDoseringEnhet doseringEnhet;
        private IBruksomrade bruksomrade;
        private IStrengthUnit strengthUnit;
        private IIcpcRefhjemmelCodes icpcRefhjemmelCodes;
        private IIcd10RefhjemmelCodes icd10RefhjemmelCodes;

        public CodingSystems(IWcfCodingSystemService codingSystemService)
        {
            this.codingSystemService = codingSystemService;
        }

        public IAtcCodes AtcCodes => atcCodes ?? (atcCodes = new DataModel.AtcCodes(Kodeverk(DataModel.AtcCodes.oid)));

        public IProductGroup ProductGroup => productGroup ?? (productGroup = new DataModel.ProductGroup(Kodeverk(DataModel.ProductGroup.oid)));

        public IForm Form => form ?? (form = new DataModel.Form(Kodeverk(DataModel.Form.oid)));

        public IPackageSizeUnit PackageSizeUnit => packageSizeUnit ?? (packageSizeUnit = new DataModel.PackageSizeUnit(Kodeverk(DataModel.PackageSizeUnit.oid)));

        public IDoseringEnhet DoseringEnhet => doseringEnhet ?? (doseringEnhet = new DataModel.DoseringEnhet(Kodeverk(DataModel.DoseringEnhet.oid)));

        public IBruksomrade Bruksomrade => bruksomrade ?? (bruksomrade = new DataModel.Bruksomrade(Kodeverk(DataModel.Bruksomrade.oid)));

        public IStrengthUnit StrengthUnit => strengthUnit ?? (strengthUnit = new DataModel.StrengthUnit(Kodeverk(DataModel.StrengthUnit.oid)));

        public IIcpcRefhjemmelCodes IcpcRefhjemmelCodes => icpcRefhjemmelCodes ?? (icpcRefhjemmelCodes = new DataModel.IcpcRefhjemmelCodes(Kodeverk(DataModel.IcpcRefhjemmelCodes.oid)));

        public IIcd10RefhjemmelCodes Icd10RefhjemmelCodes => icd10RefhjemmelCodes ?? (icd10RefhjemmelCodes = new DataModel.Icd10RefhjemmelCodes(Kodeverk(DataModel.Icd10RefhjemmelCodes.oid)));

        /// <summary>
        /// The diagnosis with code codeValue in the code list kodeverk (an OID such as ICD-10 or ICPC-2),
        /// named by the list's Norwegian term; null when the list or the code is unknown.
        /// </summary>
        public CodedValue FindDiagnosis(string codeValue, string kodeverk)
        {
            var element = Kodeverk(kodeverk)?.Element.FirstOrDefault(e => e.Kode == codeValue);
            if (element == null)
            {
                return null;
            }

            var term = element.Term.FirstOrDefault(t => t.Sprak != null && t.Sprak.V.ToUpper() == "NO") ?? element.Term.FirstOrDefault();
            return new CodedValue { S = kodeverk, V = codeValue, DN = term?.Term1, OT = term?.BeskrivelseTerm };
        }

        private OppfKodeverk Kodeverk(string oid)
        {
            if (codingSystemService == null || string.IsNullOrEmpty(oid))
            {
                return null;
            }

            return kodeverks.GetOrAdd(oid, id =>
            {
                var data = codingSystemService.GetCodingSystem(id);
                return data == null ? null : (OppfKodeverk)data;
            });
        }
    }
}
