/*
 * Lets a model write itself to a PersistenceStream and later read itself back, given the header
 * the caller has already read.
 */
using MELSALIO.FXM.Interfaces.DataTypes;

namespace MELSALIO.FXM.Interfaces.Interfaces
{
  public interface IPersistable
  {
    bool StorageOfDataRequired { get; set; }
    void Save(PersistenceStream persistenceStream);
    void Load(PersistenceStream persistenceStream, PersistenceMetaInformation metaInformation);
  }
}
