/*
 * Sets up a program action that shows the transmit buffer on a radio display for a given time.
 * Slot 0 holds the display time as a replaceable parameter object. Slots 1 and 2 hold the display
 * region and the text class as plain values. These two are serialized as the XML attributes "Line"
 * and "TextClass" instead of as parameter objects.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Properties;


namespace GALVETIX.PrivaZa.Functions.SendDataFunctions
{

    [ElGroup(ElGroup.Actions, ElGroup.ActionsWithMototrboRadio)]
    [ElItemLocalization(ElCulture.En,
        "Display data buffer on the screen MOTOTRBO within a specified time",
        "")]
    [ElItemLocalization(ElCulture.Ru,
        "Отобразить данные буфера на дисплее MOTOTRBO в течении заданного времени",
        "")]
    [XmlType("Radio_Display_Print_TxData")]
    public class PrivaZaFuncPrintTxBuf : PrivaZaFincEx
    {
        public PrivaZaFuncPrintTxBuf()
            : base(SwiftExFunID.PrintTxBuf, 3)
        {
            // Only the time slot gets a name binding. The region and class are written straight
            // into their slots' values through the property setters below.
            ResetProperty("TimedDisplay", 0, this);
            DisplayRegion = TDisplayTextRegion.OverlayText;
            TextClass = TDisplayTextClass.TMenu;
        }


        public PrivaZaParam TimedDisplay
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("TimedDisplay", 0, this);
                OnPropertyChanged("TimedDisplay");
            }
        }

        [XmlAttribute("Line")]
        public TDisplayTextRegion DisplayRegion
        {
            // The stored value is cast to byte before the enum, so only the low byte is used.
            get { return (TDisplayTextRegion)(byte)Params[1].ParamValue; }
            set
            {
                // The enum is stored as a byte in the existing parameter object. Because the
                // object itself is not replaced, no rebinding is needed.
                Params[1].ParamValue = (byte)value;
                OnPropertyChanged("DisplayRegion");
            }
        }

        [XmlAttribute("TextClass")]
        public TDisplayTextClass TextClass
        {
            get { return (TDisplayTextClass)(byte)Params[2].ParamValue; }
            set
            {
                Params[2].ParamValue = (byte)value;
                OnPropertyChanged("TextClass");
            }
        }
    }
}
