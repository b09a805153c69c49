/*
 * Fields of one prescription version set side by side in a comparison; each is a string except the
 * integer Reiterations.
 */
namespace FM.Common.DataModel.Warnings
{
    public interface IPrescriptionDiffVersion
    {
        string NavnFormStyrke { get; set; }

        string ATC { get; set; }

        string Virkestoff { get; set; }

        string PackageSize { get; set; }

        string Dosing { get; set; }

        string RefusjonHjemmel { get; set; }

        string RefusjonsKode { get; set; }

        int Reiterations { get; set; }
    }
}
