using System;
using System.Collections.Generic;
using FM.Common.ClientServerApi;
using FM.Common.DataModel;
using FM.Common.DataModel.M96.V2021_02_01;
using FM.Core.Businesslogic.ReseptFormidler;
using MsgHeadDoc = FM.Common.DataModel.MsgHead.V2006_05_24;

namespace FM.Core.Businesslogic
{
/// <summary>
/// Builds and updates VibItem prescriptions from FEST data, received messages and renewals.
/// </summary>
public interface IVibItemBuilder
{
/// <summary>
/// Vibs a new vibItem based on the passed legemiddel. This FEST item can be found in virtually all the FEST entities...
/// </summary>
/// <param name="patientId">The instance of a patient where the new VibItem has to register for</param>
/// <param name="prescriptionType">The type of prescription</param>
/// <param name="prescriptionProperties">This is an object to contain all necessary information to build an vibItem</param>
/// <param name="message">The head of the message as received from the library (this might be null if the vibItem is not a message)</param>
/// <param name="oldVibItem">Optional - an old VibItem to when renewing a VibItem. All properties not contained in new VibItem<br />will be taken from this item</param>
/// <param name="productTreeNodeId">The current prescriber's product tree node id</param>
/// <param name="ignoreFestData">If true, the rfId for the new vibItem will be given to avoid manual entry</param>
/// <param name="dischargeDate">The date of the discharge if discharge</param>
/// <param name="forskriver">The prescriber of this prescription</param>
/// <param name="isAnticoagulant">set as a property for background processes</param>
/// <param name="canBeAnticoagulant">set as a property for background processes</param>
/// <returns>The newly created VibItem</returns>
VibItem CreateNewVibItem(Guid patientId, CodedString prescriptionType,
PrescriptionProperties prescriptionProperties,
AntiCoagulantDosingProperties antiCoagulantDosingProperties,
MsgHeadDoc.MsgHead message, VibItem oldVibItem = null, int productTreeNodeId = -1,
bool ignoreFestData = false, DateTime? dischargeDate = null, string changeReason = null,
string comment = null, bool disableAutomaticCalculations = false, Prescriber forskriver = null,
bool isAnticoagulant = false, bool canBeAnticoagulant = false, Guid? undoParentVibItemId = null, Guid? helfoApplicationId = null);

/// <summary>Fills vib-item with FEST data based on information in vibItem</summary>
/// <param name="vibItem">The vib item</param>
/// <param name="updateFestId">If true, always update FESTid of vibItem</param>
void UpdateFromFestData(VibItem vibItem, bool updateFestId);

/// <summary>
/// Makes a vibitem based on contents in medicationdata and prepares it for template usage
/// </summary>
/// <param name="patientId">patient</param>
/// <param name="m1Message">m1 message if applicable</param>
/// <param name="genDate">Generation date of R13 message</param>
/// <param name="persistVibItem">if true the item is saved, if false the item is only processed</param>
/// <returns>the new item</returns>
VibItem CreateVibItemForExternalResept(Guid patientId, MsgHeadDoc.MsgHead m1Message, M96.ListeelementLocalType listeelement, DateTime? genDate, bool persistVibItem,
CodedString status, CodedString itemSource, MsgHeadDoc.MsgHead m5MsgHead, bool combinedQuery, string newReseptIdFromM96);

/// <summary>
/// Gives one VibItem per list element the processor holds; persistVibItem decides whether they are
/// saved or only built.
/// </summary>
List<VibItem> ConvertAndCreateVibItemForExternalResept(Guid patientId, M96Processor processor, DateTime genDate, bool persistVibItem,
CodedString status, CodedString itemSource, MsgHeadDoc.MsgHead m5MsgHead, bool combinedQuery);

/// <summary>
/// Changes an existing VibItem to the values in the passed R13.
/// </summary>
/// <param name="vibItem">the existing vibitem to change</param>
/// <param name="prescriptionData">A prescriptionData to be used to dict some info</param>
/// <param name="newResept">the changed resept</param>
void ChangeVibItem(VibItem vibItem, BasePrescriptionData prescriptionData, MsgHeadDoc.MsgHead newResept);
/// <summary>
/// Rebuilds the item's active ingredient list from its current medication data; run it after
/// changing the medication.
/// </summary>
void CreateVirkestoffList(VibItem item);
}
}
