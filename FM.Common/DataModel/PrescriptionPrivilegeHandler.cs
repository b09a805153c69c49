/*
 * Decides from a user's PrescriptionPrivileges which prescription groups that user may handle. It
 * also narrows a user list to those allowed for a group.
 */
using System.Collections.Generic;
using System.Linq;
using FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Common.DataModel
{
    public class PrescriptionPrivilegeHandler : IPrescriptionPrivilegeHandler
    {
        /// <summary>
        /// Only two combinations are refused: group A with NotA or NotAB, and group B with NotAB.
        /// Every other group or privilege returns true.
        /// </summary>
        public bool HasPrivileges(CodedString prescriptionGroup, PrescriptionPrivileges privilege)
        {
            if (prescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeA) && 
                (privilege.Equals(PrescriptionPrivileges.NotA) || privilege.Equals(PrescriptionPrivileges.NotAB)))
            {
                return false;
            }
            
            if (prescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeB) && 
                privilege.Equals(PrescriptionPrivileges.NotAB))
            {
                return false;
            }
            
            return true;
        }

        public IEnumerable<User> FilterListBasedOnPrivileges(IEnumerable<User> users, CodedString prescriptionGroup)
        {
            // Group A keeps only users with All, and group B keeps All or NotA. The Where filter
            // is lazy, so the users are checked when the result is enumerated. Other groups get
            // the list back unfiltered.
            if (prescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeA))
            {
                return users.Where(user => user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.All));
            }
                   
            if (prescriptionGroup.Equals(CodingSystems.PrescriptionGroup.ReseptGruppeB))
            {
                return users.Where(user => user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.All) || 
                                           user.PrescriptionPrivileges.Equals(PrescriptionPrivileges.NotA));
            }
            
            return users;
        }
    }
}
