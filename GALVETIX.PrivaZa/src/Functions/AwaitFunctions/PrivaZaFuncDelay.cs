/*
 * Configures an awaited delay with two parameters: the delay in milliseconds in slot 0 and an
 * event id in slot 1.
 */
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Objects;

namespace GALVETIX.PrivaZa.Functions.AwaitFunctions
{
    [ElGroup(ElGroup.Actions, ElGroup.AwaitActions)]
    [ElItemLocalization(ElCulture.En, "Delay", "")]
    [ElItemLocalization(ElCulture.Ru, "Задержка", "")]
    [XmlType("Delay")]
    public class PrivaZaFuncDelay : PrivaZaAwaitFunc
    {
        public PrivaZaFuncDelay()
            : base(SwiftAwaitFincID.Delay, 2)
        {
            ResetProperty("MilisecondsDelay", 0, this);

            // EventID starts as a fresh parameter with value 0. Its setter replaces slot 1 and
            // calls ResetProperty for it, as MilisecondsDelay does for slot 0.
            EventID = new PrivaZaParam { ParamValue = 0 };
        }

        public PrivaZaParam MilisecondsDelay
        {
            get { return Params[0]; }
            set
            {
                Params[0] = value;
                ResetProperty("MilisecondsDelay", 0, this);
                OnPropertyChanged("MilisecondsDelay");
            }
        }

        public PrivaZaParam EventID
        {
            get { return Params[1]; }
            set
            {
                Params[1] = value;
                ResetProperty("EventID", 1, this);
                OnPropertyChanged("EventID");
            }
        }
    }
}
