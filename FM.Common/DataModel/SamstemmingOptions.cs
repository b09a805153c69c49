namespace FM.Common.DataModel {
  /// <summary>
  /// Defines whether the patient list synchronization should be done automatically,
  /// asking the user or never executed at some stage.
  /// </summary>
  public enum SamstemmingOptions {
    /// <summary>
    /// Reconciliation runs without asking the user.
    /// </summary>
    Automatic,
    AskUser,
    /// <summary>
    /// Reconciliation is never run.
    /// </summary>
    DoNotOpen,
  }
}
