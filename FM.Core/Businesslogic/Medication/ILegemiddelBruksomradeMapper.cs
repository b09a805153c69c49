/*
 * Looks up the bruksomrade strings for a merkevare, pakning or legemiddelvirkestoff, given by id
 * rather than as an object.
 */
using System.Collections.Generic;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelBruksomradeMapper
    {
        IEnumerable<string> GetBruksomradeForLegemiddelMerkevareId(string legemiddelMerkevareId);

        IEnumerable<string> GetBruksomradeForLegemiddelpakningId(string legemiddelpakningId);

        IEnumerable<string> GetBruksomradeForLegemiddelVirkestoffId(string legemiddelVirkestoffId);
    }
}
