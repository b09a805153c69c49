/*
 * Builds, signs and sends an M241 registration for M8 for one patient. The request service creates
 * an unsigned message head, and the silent signer tries to sign it first. Only when that leaves no
 * signature and the call is not silent does the presenter sign it interactively. The signed
 * message then goes to the rf service, whose result is returned.
 */
using FM.Client.Framework;
using FM.Client.Model;
using FM.Client.Model.SmartCard;
using FM.Client.View.Presenters;
using FM.Common.DataModel;
using FM.Common.DataModel.MsgHead.V2006_05_24;
using System;

namespace FM.Client.ViewModel.HelperClasses
{
  public class RegisterForM8 : IRegisterForM8
  {
    private readonly FM.Client.Model.IMessageRequestService messageService;
    private readonly IS44SignMsgHeadPresenter signMsgHeadPresenter;
    private readonly IRfService rfService;
    private readonly SignOnlyIfSmartCardAndPinAreCached silentSigner;
    /// <summary>
    /// Fixed consent code attached to every M241 request this class builds.
    /// </summary>
    private readonly CodedString consentCodedString = new CodedString { V = "2", DN = "Pasienten, stilltiende samtykke" };

    public RegisterForM8(
      FM.Client.Model.IMessageRequestService messageService,
      IS44SignMsgHeadPresenter signMsgHeadPresenter,
      IRfService rfService,
      SignOnlyIfSmartCardAndPinAreCached silentSigner)
    {
      this.messageService = messageService;
      this.signMsgHeadPresenter = signMsgHeadPresenter;
      this.rfService = rfService;
      this.silentSigner = silentSigner;
    }

    public PatientItem SendM241(Guid patientId, Organisation organization, bool shouldReceiveM8, bool silentSend = false)
    {
      MsgHead msgHead = messageService.RequestUnsignedM241(patientId, organization, shouldReceiveM8, consentCodedString);
      if (msgHead != null)
      {
        silentSigner.SilentSign(msgHead);
        // Whether silent signing worked is read from the message head's Signature.
        if (msgHead.Signature != null)
          return rfService.SendRegistrationForM8(msgHead);
        // In silent mode no signing dialog is shown and an unsigned message is not sent; null is
        // returned instead.
        if (!silentSend)
        {
          MsgHead signedM241Message = signMsgHeadPresenter.SignM241Message(msgHead);
          return rfService.SendRegistrationForM8(signedM241Message);
        }
      }
      // Also reached when the request service returns no message head.
      return null;
    }
  }
}
