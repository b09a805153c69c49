using System;
using FM.Common.DataModel;
using FM.Client.Framework;

namespace FM.Client.ViewModel
{
    public interface IRegisterAndEditCaveRecords
    {
        /// <summary>
        /// Action to execute when record has changes (with extra force)
        /// </summary>
        Action<Boolean> OnUpdate { get; set; }
        
        /// <summary>
        /// Set the cave record
        /// </summary>
        /// <param name="cave">cave record</param> 
        /// <param name="caveMatch">[Optional] A match for the cave record. Displays "Aktuelt legemiddel"</param>
        /// <param name="inSamstemming">Indicates if in samstemming.</param>
        /// <param name="inRegisterMode">Indicates if in register mode</param>
        /// <param name="inReadOnlyMode">Indicates if in readonly mode</param>
        /// <param name="context">The context</param>
        /// <param name="showCaveType">Indicates if the cave type must be shown.</param>
        /// <param name="onlyEditIsActiveOrDisproved">Only the attributes isActive or Disproved should be editable</param>
        void InitCaveRecordValues(CaveInfo cave, CaveInfo caveMatch, bool inSamstemming, bool inRegisterMode, bool inReadOnlyMode, IContext context, bool showCaveType, bool onlyEditIsActiveOrDisproved);
        
        /// <summary>
        /// Get cave record
        /// </summary>
        /// <returns>Returns a cave record</returns>
        CaveInfo GetCaveRecord();
        
        /// <summary>
        /// Check if any changes has been made to ui
        /// </summary>
        Boolean IsChanged { get; }
        
        /// <summary>
        /// Reset the UI
        /// </summary>
        void ResetChanges(CaveInfo cave);

        /// <summary>
        /// Set register changes to status
        /// </summary>
        /// <param name="status"></param>
        void SetRegisterChanges(Boolean status);
    }
}
