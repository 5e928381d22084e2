/*
 * Configures a two-way bridge between a local serial link and the radio network. IncludeInternal
 * appends one received-data handler that writes anything arriving over the radio to the chosen
 * serial port. It then appends a second handler for data arriving on that port, built by
 * RawForward or, when ForwardMode is set, by TrbonetForward. RawForward sends the received bytes
 * unchanged to the destination CAI, radio id and port. TrbonetForward prepends a header carrying
 * that destination and sends the result to the server radio id and port instead.
 */
namespace GALVETIX.PrivaZa.Modules
{
    /// <summary>
    /// The XML type name matches the DataForwarder constant that TypeName returns.
    /// </summary>
    [System.Xml.Serialization.XmlType("DataForwarder")]
    public class PrivaZaDataForwarderModule : PrivaZaConfigurationModule
    {
        #region Constants

        public const string DataForwarder = "DataForwarder";

        #endregion

        #region Fields

        /// <summary>
        /// Defaults that a new module starts with until XML deserialization or a setter overrides
        /// them.
        /// </summary>
        private uint m_serverRadioId = 64250;
        private ushort m_serverPort = 4011;
        private byte m_destinationCai = 13;
        private uint m_destinationRadioId = 1;
        private ushort m_destinationPort = 4104;
        /// <summary>
        /// Left at the enum's default value unless set. It decides both the serial port that radio
        /// data is written to and which transport the second handler listens on.
        /// </summary>
        private GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendSerialData.SerialPortId m_serialPort;
        private bool m_forwardMode;

        #endregion

        #region Properties

        [System.Xml.Serialization.XmlIgnore]
        public override string TypeName
        {
            get { return DataForwarder; }
        }

        [System.Xml.Serialization.XmlAttribute()]
        public bool ForwardMode
        {
            get { return m_forwardMode; }
            // Unlike the other setters, this one has no equality check, so PropertyChanged fires
            // on every assignment, even of the same value.
            set
            {
                m_forwardMode = value;
                OnPropertyChanged(nameof(ForwardMode));
            }
        }

        /// <summary>
        /// Only TrbonetForward uses this value, as the radio id the wrapped packet is sent to;
        /// ServerPort below is likewise only read there.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public uint ServerRadioId
        {
            get { return m_serverRadioId; }
            set
            {
                if (m_serverRadioId != value)
                {
                    m_serverRadioId = value;
                    OnPropertyChanged(nameof(ServerRadioId));
                    Objects.Validation.MOTOtrbo.ValidateRadioId(nameof(ServerRadioId), m_serverRadioId);
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public ushort ServerPort
        {
            get { return m_serverPort; }
            set
            {
                if (m_serverPort != value)
                {
                    m_serverPort = value;
                    OnPropertyChanged(nameof(ServerPort));
                    ValidateNsForwarderPort();
                }
            }
        }

        /// <summary>
        /// In TrbonetForward this becomes the top byte of the packed address word; in RawForward it
        /// is the CAI of the send function.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public byte DestinationCai
        {
            get { return m_destinationCai; }
            set
            {
                if (m_destinationCai != value)
                {
                    m_destinationCai = value;
                    OnPropertyChanged(nameof(DestinationCai));
                    Objects.Validation.MOTOtrbo.ValidateCai(nameof(DestinationCai), m_destinationCai);

                }
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public uint DestinationRadioId
        {
            get { return m_destinationRadioId; }
            set
            {
                if (m_destinationRadioId != value)
                {
                    m_destinationRadioId = value;
                    OnPropertyChanged(nameof(DestinationRadioId));
                    Objects.Validation.MOTOtrbo.ValidateRadioId(nameof(DestinationRadioId), m_destinationRadioId);
                }
            }
        }

        [System.Xml.Serialization.XmlAttribute]
        public ushort DestinationPort
        {
            get { return m_destinationPort; }
            set
            {
                if (m_destinationPort != value)
                {
                    m_destinationPort = value;
                    OnPropertyChanged(nameof(DestinationPort));
                    ValidateDestinationPort();
                }
            }
        }

        /// <summary>
        /// The enum value is copied into the send function when IncludeInternal builds it. Changing
        /// SerialPort afterwards therefore leaves handlers already added to a configuration as they
        /// were.
        /// </summary>
        [System.Xml.Serialization.XmlAttribute]
        public GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendSerialData.SerialPortId SerialPort
        {
            get { return m_serialPort; }
            set
            {
                if (m_serialPort != value)
                {
                    m_serialPort = value;
                    OnPropertyChanged(nameof(SerialPort));
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Each call appends two new handlers to SwiftReceivedDataHandlers and returns the same
        /// configuration object, so calling it twice on one configuration adds the pair twice.
        /// </summary>
        internal override Objects.PrivaZaConfiguration IncludeInternal(Objects.PrivaZaConfiguration configuration)
        {
            // First handler: data whose source equals Radio is passed to the serial port named by
            // SerialPort.
            var receivedDataHandler = new Objects.ElContainers.PrivaZaHandler
            {
                SwiftConditions =
                {
                    new Conditions.LogicalConditions.PrivaZaConditionLogicalDataSource()
                    {
                        Operation = Conditions.LogicalConditions.PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Source = Conditions.LogicalConditions.DataTransport.Radio
                    }
                },
                SwiftFuns =
                {
                    new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendSerialData()
                    {
                        PortId = m_serialPort
                    }
                }
            };
            configuration.SwiftReceivedDataHandlers.Add(receivedDataHandler);

            // The transport condition has to match how data from the port is labelled. RS232 gets
            // its own transport value, while every other SerialPortId maps to the generic
            // SerialPort source.
            Conditions.LogicalConditions.DataTransport srcType = Conditions.LogicalConditions.DataTransport.SerialPort;
            if (m_serialPort == GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendSerialData.SerialPortId.RS232)
            {
                srcType = Conditions.LogicalConditions.DataTransport.RS232;
            }

            // ForwardMode picks the format of the outbound radio packet, and exactly one of the
            // two methods builds the serial-to-radio handler.
            if (m_forwardMode)
            {
                return TrbonetForward(configuration, srcType);
            }

            return RawForward(configuration, srcType);
        }

        /// <summary>
        /// Data whose source equals transport is sent to the radio unchanged, addressed with
        /// DestinationCai, DestinationRadioId and DestinationPort. The server fields play no part
        /// on this path.
        /// </summary>
        private Objects.PrivaZaConfiguration RawForward(Objects.PrivaZaConfiguration configuration, Conditions.LogicalConditions.DataTransport transport)
        {

            var receivedDataHandler = new Objects.ElContainers.PrivaZaHandler
            {
                SwiftConditions =
                {
                    new Conditions.LogicalConditions.PrivaZaConditionLogicalDataSource()
                    {
                        Operation = Conditions.LogicalConditions.PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Source = transport
                    }
                },
                SwiftFuns =
                {
                    new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToRadio()
                    {
                        CAI = m_destinationCai,
                        RadioID = m_destinationRadioId,
                        Port = m_destinationPort
                    }
                }
            };
            configuration.SwiftReceivedDataHandlers.Add(receivedDataHandler);

            return configuration;
        }

        /// <summary>
        /// Used when ForwardMode is true. The payload is wrapped in a header that carries the final
        /// destination, so the radio at ServerRadioId and ServerPort receives the packet instead of
        /// the destination radio itself.
        /// </summary>
        private Objects.PrivaZaConfiguration TrbonetForward(Objects.PrivaZaConfiguration configuration, Conditions.LogicalConditions.DataTransport transport)
        {
            // The header is packed in this order: 19 and the length placeholder (one uintvar byte
            // each), CAI and radio id as one big-endian 32-bit value, then the port as big-endian
            // 16-bit. The payload is copied at offset 8, the total width of those fields. For
            // CAI 13 and radio id 1 the packed word is (13 << 24) | 1 = 0x0D000001. A radio id
            // above 0xFFFFFF would overlap the CAI byte. The buffer is then resized to the
            // TxBufOffset variable. The server is always addressed with CAI 13, whatever
            // DestinationCai holds.
            var receivedDataHandler = new Objects.ElContainers.PrivaZaHandler
            {
                SwiftConditions =
                {
                    new Conditions.LogicalConditions.PrivaZaConditionLogicalDataSource
                    {
                        Operation = Conditions.LogicalConditions.PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        Source = transport
                    }
                },
                SwiftFuns =
                {
                    new GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncAllocDataBufMaxLen(),
                    new GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxDataStream { Variable = 19u },
                    new GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxDataStream { Variable = 0u }, //0 placeholder for len
                    new GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxDataStream
                    {
                        Variable = (uint)((uint)DestinationCai << 24 | m_destinationRadioId),
                        Algorithm = Enums.TPackAlgorithm.BeUInt32
                    },
                    new GALVETIX.PrivaZa.Functions.PackDataFunctions.PrivaZaFuncToTxDataStream
                    {
                        Variable = m_destinationPort,
                        Algorithm = Enums.TPackAlgorithm.BeUInt16
                    },
                    new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncCopyAllRxDataToTxBuf { TxBufOffset = 8u },
                    new GALVETIX.PrivaZa.Functions.DataArrayFunctions.PrivaZaFuncResizeDataBuf{ NewDataLenght = Enums.GlobalVariable.TGlobalVariable.TxBufOffset },
                    new GALVETIX.PrivaZa.Functions.SendDataFunctions.PrivaZaFuncSendTxBufToRadio(){ CAI = 13, RadioID = m_serverRadioId, Port = m_serverPort }
                }
            };
            // As in RawForward, the handler is appended after the radio-to-serial handler added by
            // IncludeInternal and replaces nothing.
            configuration.SwiftReceivedDataHandlers.Add(receivedDataHandler);

            return configuration;
        }

        /// <summary>
        /// Zero is the only rejected value; every port from 1 to 65535 passes. The result is tagged
        /// with ServerPort so that it can be reported against that property.
        /// </summary>
        private Objects.Validation.ValidationPropertyInfo ValidateNsForwarderPort()
        {
            if (m_serverPort == 0)
            {
                return new Objects.Validation.ValidationPropertyInfo(nameof(ServerPort), Objects.Validation.ValidationResults.Invalid, "'Forward server' port can not be 0.");
            }

            return new Objects.Validation.ValidationPropertyInfo(nameof(ServerPort), Objects.Validation.ValidationResults.Success);
        }

        /// <summary>
        /// Same rule as the server port: only 0 is rejected for DestinationPort.
        /// </summary>
        private Objects.Validation.ValidationPropertyInfo ValidateDestinationPort()
        {
            if (m_destinationPort == 0)
            {
                return new Objects.Validation.ValidationPropertyInfo(nameof(DestinationPort), Objects.Validation.ValidationResults.Invalid, "Destination port can not be 0.");
            }

            return new Objects.Validation.ValidationPropertyInfo(nameof(DestinationPort), Objects.Validation.ValidationResults.Success);
        }

        /// <summary>
        /// Runs the base strong-name check first and then nests four property checks, so one
        /// ValidationObjectInfo collects every result. DestinationCai and SerialPort are not
        /// checked here.
        /// </summary>
        public override Objects.Validation.ValidationObjectInfo Validate(Objects.PrivaZaConfiguration configuration)
        {
            var r = base.Validate(configuration);
            r.NestedValidation(Objects.Validation.MOTOtrbo.ValidateRadioId(nameof(ServerRadioId), m_serverRadioId));
            r.NestedValidation(ValidateNsForwarderPort());
            r.NestedValidation(Objects.Validation.MOTOtrbo.ValidateRadioId(nameof(DestinationRadioId), m_destinationRadioId));
            r.NestedValidation(ValidateDestinationPort());
            return r;
        }

        #endregion
    }
}
