/*
 * FindDiagnosis looks up a code value within a named code system. Every other member hands out one
 * coding system, such as AtcCodes, Form and DoseringEnhet, which are ICodingSystem<CodedValue>.
 */
namespace FM.Common.DataModel
{
	/// <summary>
	/// Provides access to coding systems
	/// </summary>
	public interface ICodingSystems
	{
		CodedValue FindDiagnosis(string codeValue, string kodeverk);
        IIcpcRefhjemmelCodes IcpcRefhjemmelCodes { get; }
        IIcd10RefhjemmelCodes Icd10RefhjemmelCodes { get; }
        IAtcCodes AtcCodes { get; }
        IProductGroup ProductGroup { get; }
        IForm Form { get; }
        IPackageSizeUnit PackageSizeUnit { get; }
        IDoseringEnhet DoseringEnhet { get; }
        IBruksomrade Bruksomrade { get; }
		IStrengthUnit StrengthUnit { get; }
	}
}
