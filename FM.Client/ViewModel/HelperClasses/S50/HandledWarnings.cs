/*
 * Groups handled interaction warning wrappers and cave warning wrappers into two lists.
 */
using System.Collections.Generic;


namespace FM.Client.ViewModel.HelperClasses.S50
{
    public class HandledWarnings
    {
        public List<BaseInteractionWarningWrapper> HandledInteractions;
        public List<CaveWarningWrapper> Cave;
    }
}
