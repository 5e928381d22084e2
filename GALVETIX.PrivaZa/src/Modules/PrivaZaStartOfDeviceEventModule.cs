/*
 * Registers an event whose timeline runs when the device starts. IncludeInternal includes the
 * timeline in the configuration and builds a start handler named <StrongName>.StartHandler, gated
 * by the event's conditions. It then adds the handler to the configuration's start handlers and
 * passes it to Action.Start.
 */
namespace GALVETIX.PrivaZa.Modules
{
    [System.Xml.Serialization.XmlType("StartOfDevice")]
    public class PrivaZaStartOfDeviceEventModule : PrivaZaEventModule
    {
        #region Constants

        public const string StartOfDevice = "StartOfDevice";

        #endregion

        #region Properties

        [System.Xml.Serialization.XmlIgnore]
        public override string TypeName
        {
            get { return StartOfDevice; }
        }

        #endregion

        #region Methods

        internal override Objects.PrivaZaConfiguration IncludeInternal(Objects.PrivaZaConfiguration cfg)
        {
            Action.IncludeInternal(cfg);
            var startHandler = new Objects.ElContainers.PrivaZaHandler { Name = CresteStrongName("StartHandler") };
            IncludeConditions(cfg, startHandler);
            cfg.SwiftStartHandlers.Add(startHandler);
            Action.Start(startHandler);
            return cfg;
        }

        #endregion
    }
}
