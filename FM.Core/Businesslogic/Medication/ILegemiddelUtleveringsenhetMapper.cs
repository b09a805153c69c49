/*
 * Gets the utleveringsenhet of a merkevare, pakning or legemiddelvirkestoff, each returned as a
 * sequence of CodedValue rather than a single value.
 */
using System.Collections.Generic;
using FM.Common.DataModel;
using FM.Common.DataModel.Forskrivning.V2013_10_08;

namespace FM.Core.Businesslogic.Medication
{
    public interface ILegemiddelUtleveringsenhetMapper
    {
        IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelMerkevare(LegemiddelMerkevare legemiddelMerkevare);

        IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelpakning(Legemiddelpakning legemiddelpakning);

        IEnumerable<CodedValue> GetUtleveringsenhetForLegemiddelVirkestoff(LegemiddelVirkestoff legemiddelVirkestoff);
    }
}
