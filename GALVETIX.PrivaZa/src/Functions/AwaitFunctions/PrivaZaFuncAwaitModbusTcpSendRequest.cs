/*
 * Configures an awaited Modbus TCP request as seven positional parameters: timeout, Offset,
 * StateBitOffset, pack algorithm, device id, address and function code. Setters of PrivaZaParam
 * slots replace the whole slot. PackAlgorithm and Function instead store a raw number in the
 * ParamValue of their existing slot. The constructor initializes the slots in index order and sets
 * the defaults BeUInt16 and ReadHoldingRegisters.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Modules.Plc;
using GALVETIX.PrivaZa.Objects;


namespace GALVETIX.PrivaZa.Functions.AwaitFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [ElItemLocalization(ElCulture.En, "AwaitModbusTcpSendRequest", "")]
    [ElItemLocalization(ElCulture.Ru, "AwaitModbusTcpSendRequest", "")]
    [XmlType("AwaitModbusTcpSendRequest")]
    public class PrivaZaFuncAwaitModbusTcpSendRequest : PrivaZaAwaitFunc
    {
        public PrivaZaFuncAwaitModbusTcpSendRequest()
            : base(SwiftAwaitFincID.ModbusTcpSendRequest, 7)
        {
            ResetProperty("MilisecondsTot", 0, this);

            ResetProperty("Offset", 1, this);
            ResetProperty("StateBitOffset", 2, this);
            // Going through the setter writes the enum as a uint into slot 3 and calls
            // ResetProperty for that slot, as the other properties do for theirs.
            PackAlgorithm = PrivaZaPlcTag.EPackAlgorithm.BeUInt16;
    
            ResetProperty("DeviceID", 4, this);
            ResetProperty("Address", 5, this);
            Function = ModbusFunctionCode.ReadHoldingRegisters;
        }

        public PrivaZaParam MilisecondsTot
        {
            get { return Params[0]; }
            set
            {
                // Each setter replaces the slot, then calls ResetProperty with the same name and
                // index that the constructor uses, and finally raises the notification.
                Params[0] = value;
                ResetProperty("MilisecondsTot", 0, this);
                OnPropertyChanged("MilisecondsTot");
            }
        }

        public PrivaZaParam Offset
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("Offset", 1, this);
                OnPropertyChanged("Offset");
            }
        }

        public PrivaZaParam StateBitOffset
        {
            get { return Params[2]; }
            set
            {
                Params[2] = value;
                ResetProperty("StateBitOffset", 2, this);
                OnPropertyChanged("StateBitOffset");
            }
        }

        public PrivaZaPlcTag.EPackAlgorithm PackAlgorithm
        {
            // The stored uint is cast straight back to the enum, so a number written into slot 3
            // elsewhere reads as that enum value even if it names no member.
            get { return (PrivaZaPlcTag.EPackAlgorithm)Params[3].ParamValue; }
            set
            {
                Params[3].ParamValue = (uint)value;
                ResetProperty("PackAlgorithm", 3, this);
                OnPropertyChanged("PackAlgorithm");
            }
        }

        public PrivaZaParam DeviceID
        {
            get { return Params[4]; }
            set
            {
                Params[4] = value;
                ResetProperty("DeviceID", 4, this);
                OnPropertyChanged("DeviceID");
            }
        }

        public PrivaZaParam Address
        {
            get { return Params[5]; }
            set
            {
                Params[5] = value;
                ResetProperty("Address", 5, this);
                OnPropertyChanged("Address");
            }
        }

        public ModbusFunctionCode Function
        {
            // Only the low byte of slot 6 is kept: a ParamValue of 0x103 reads back as function
            // code 0x03.
            get { return (ModbusFunctionCode)((byte)Params[6].ParamValue); }
            set
            {
                Params[6].ParamValue = (uint)(byte)value;
                ResetProperty("Function", 6, this);
                OnPropertyChanged("Function");
            }
        }
    }
}
