/*
 * Pairs a one-byte section identifier with a one-byte format version, the two values
 * PersistenceStream writes and reads as a section header. The enum is byte-backed so each
 * identifier fits one header byte, numbered from zero in declaration order.
 */
namespace MELSALIO.FXM.Interfaces.DataTypes
{
  public enum MetaInformationId : byte
  {
    GeneralSettings,
    EthernetIo,
    IpDhcp,
    Security,
    Snmp,
    DtmProfile,
    Topology,
    SlaveDeviceModel,
    IoModel,
    VariableEditorController,
    SlaveDeviceVariablesModel,
    VariablesModel,
    HeadBusAndSlavesConfiguration,
    DeviceInfo,
    ProcessData,
    MasterInformation,
    CetControl,
    LastModification,
    PrmExtendParam,
    EventLogging,
    /// <summary>
    /// End of persistent model. Not to be persisted!
    /// </summary>
    EndOfModel,
  }

  public class PersistenceMetaInformation
  {
    public MetaInformationId MetaInformationId { get; set; }
    /// <summary>
    /// Stored as a single raw byte, so versions range from 0 to 255.
    /// </summary>
    public byte Version { get; set; }

    public PersistenceMetaInformation(MetaInformationId metaInformationId, byte version)
    {
      MetaInformationId = metaInformationId;
      Version = version;
    }
  }
}
