/*
 * Builds the package information entries (PakningsinfoResept) for a VibItem's prescription. It
 * either reuses the entries already on the prescription or rebuilds them from the medicine package
 * found by the viewer's id. All three public methods share one private builder, which returns a
 * flag telling whether a rebuild produced entries, plus the list itself. FixPackageInfo always
 * rebuilds and writes the result back into the item's converted M1 message. The other two methods
 * rebuild only when the existing entries are missing or use a unit coding other than the
 * configured package-size unit.
 */
namespace FM.Core.Repositories
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using FM.Common.DataModel;
    using FM.Common.DataModel.Viewer;
    using VALMEBEX.Common.DataModel.Viewer;

    public class PackageInformationBuilder : IPackageInformationBuilder
    {
        private readonly ILegemiddelRepository legemiddelRepository;

        private readonly ICodingSystems codingSystems;

        public PackageInformationBuilder(ILegemiddelRepository legemiddelRepository, ICodingSystems codingSystems)
        {
            this.legemiddelRepository = legemiddelRepository;
            this.codingSystems = codingSystems;
        }

        /// <summary>
        /// Mainly for old M1 packages 
        /// </summary>
        public void FixPackageInfo(VibItem vibItem)
        {
            // Passing false forces a rebuild even when the existing entries look valid, so Item1
            // is true whenever the looked-up package has at least one package info entry.
            var result = this.BuildPackageInformation(vibItem, onlyBuildIfNeeded:false);
            
            // When nothing was built, because the item is not a package or the lookup found no
            // entries, the M1 message is left untouched.
            if (result.Item1)
            {
                // The message is edited and then passed to UpdateM1, so the item takes the new
                // package list.
                var m1Msg = vibItem.M1ConvertedClone;
                var resept = m1Msg.FindSingleDocument<FM.Common.DataModel.M1.V2013_10_08.Resept>();
                resept.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning
                    .PakningsinfoResept = result.Item2;
                vibItem.UpdateM1(m1Msg);
            }
        }

        /// <summary>
        /// Used for sending M10 the second time
        /// </summary>
        public List<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept> GetPackageInfoIfNeeded(VibItem vibItem)
        {
            var result = this.BuildPackageInformation(vibItem);

            // Null tells the caller the existing entries are fine as they are; a list is returned
            // only when a rebuild produced entries.
            if (!result.Item1)
            {
                return null;
            }

            return result.Item2;
        }

        /// <summary>
        /// Used for implicit prescriptions
        /// </summary>
        public List<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept> GetPackageInfoFromVibItem(VibItem vibItem)
        {
            var result = this.BuildPackageInformation(vibItem);

            // Gives the existing entries when they are valid and the rebuilt ones otherwise, and
            // an empty list, not null, when the item is not a package or nothing is found.
            return result.Item2;
        }

        private Tuple<bool, List<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>> BuildPackageInformation(VibItem vibItem, bool onlyBuildIfNeeded = true)
        {
            var viewer = new LibViewer(vibItem);

            var pakningsinfoRept = new List<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>();
            bool changeMade = false;
            if (viewer.IsPakning)
            {
                var packages = vibItem.Prescription.ReseptDokLegemiddel.Forskrivning.Legemiddelpakning.PakningsinfoResept;

                // One bad entry is enough: if any entry's EnhetPakning.S differs from
                // PackageSizeUnit.Oid, the whole list is rebuilt rather than only that entry.
                if (packages == null || packages.Count == 0 || packages.Any(resept => resept.EnhetPakning == null || resept.EnhetPakning.S != this.codingSystems.PackageSizeUnit.Oid) || !onlyBuildIfNeeded)
                {
                    var oppfPk = this.legemiddelRepository.GetLegemiddelpakning(viewer.Id);
                    var legemiddelpakning = oppfPk?.Legemiddelpakning;

                    // A package that the repository does not return yields an empty list, so
                    // changeMade stays false.
                    IList<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo> pakningsinfo = legemiddelpakning == null
                        ? new List<FM.Common.DataModel.Forskrivning.V2013_10_08.Pakningsinfo>()
                        : legemiddelpakning.Pakningsinfo;

                    // Each package info looks up its brand by RefLegemiddelMerkevare; when the
                    // brand is not found, Varenavn becomes an empty string instead of failing.
                    pakningsinfoRept.AddRange(
                        pakningsinfo.Select(paknInfo => new
                        {
                            paknInfo,
                            merkevare = this.legemiddelRepository.GetLegemiddelMerkevare(paknInfo.RefLegemiddelMerkevare)
                        }).Select(a => new FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept()
                                           {
                                                Varenavn = a.merkevare != null ? a.merkevare.LegemiddelMerkevare.Varenavn : string.Empty,
                                                Pakningsstr = a.paknInfo.Pakningsstr,
                                                EnhetPakning = (FM.Common.DataModel.Stds.CV)a.paknInfo.EnhetPakning.Clone()
                                           }));

                    changeMade = pakningsinfoRept.Any();
                }
                else
                {
                    // Valid existing entries are copied into a new list, and changeMade stays
                    // false.
                    pakningsinfoRept = packages.ToList();
                }
            }

            return new Tuple
                       <bool, List<FM.Common.DataModel.Forskrivning.V2013_10_08.PakningsinfoResept>>(
                       changeMade,
                       pakningsinfoRept);
        }
    }
}
