namespace MELSALIO.FXM.Interfaces.Interfaces
{
  /// <summary>
  /// Defines a generic adapter that can save or load selected data into or from a persistent storage
  /// </summary>
  public interface IDtmManagerPersistenceAdapter
  {
    /// <summary>
    /// When false, Save and Load can be skipped for this adapter.
    /// </summary>
    bool StorageOfDataRequired { get; set; }

    string Save();

    void Load(string persistedData);
  }
}
