/*
 * Describes a view model that is loaded from an IContext, signals when saving becomes possible,
 * and saves by passing a bool to a callback.
 */
namespace FM.Client.ViewModel
{
  using FM.Client.Framework;
  using FM.Client.Model.SmartCard;
  using System;

  public interface IRegisterPatientConsent
  {
    void Load(IContext context);
    bool CanSave { get; }
    event EventHandler CanSaveChanged;
    ISignDocumentsUsingSmartCard SmartCardDocumentSigner { get; }
    bool IsDirty { get; }
    void Save(Action<bool> callback);
  }
}
