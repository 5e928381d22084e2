using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Enums.TimerTypes;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Modules.Functions;
using GALVETIX.PrivaZa.Objects.Exceptions.ValidationExceptions;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.TimeLine
{
    public class PrivaZaActionStepModule : PrivaZaTimeStepModule
    {
        public PrivaZaActionStepModule() { }
        /// <summary>
        /// Builds a step from an existing handler, taking over its conditions and functions.
        /// </summary>
        internal PrivaZaActionStepModule(uint timePoint, PrivaZaHandler handler) 
        {
            TimePoint = timePoint;
            
            foreach (var condition in handler.SwiftConditions)
            {
                Conditions.Add(condition);
            }
            foreach (var fun in handler.SwiftFuns)
            {
                Functions.Add(fun);
            }
        }

        private byte m_number;

        /// <summary>
        /// Zero-based, while the step name is one-based, so Number 0 names "&lt;owner&gt;.Step1".
        /// Owner must be set first.
        /// </summary>
        internal byte Number
        {
            get { return m_number; }
            set
            {
                m_number = value;
                Name = $"{Owner.StrongName}.Step{m_number +1}";
            }
        }

        private uint m_timePoint = 10;
        [XmlAttribute]
        public uint TimePoint
        {
            get { return m_timePoint; }
            set
            {
                if (m_timePoint != value)
                {
                    m_timePoint = NormalizeTimeValue(value);
                    OnPropertyChanged();
                }
            }
        }

        /// <summary>
        /// Keeps TimePoint * 1000 within uint: 4294967.
        /// </summary>
        private const uint c_maxTimePoint = (uint.MaxValue / 1000);

        internal static uint NormalizeTimeValue(uint value)
        {
            // uint cannot be negative, so this maps 0 to 1.
            if (value <= 0) return 1;
            if (value > c_maxTimePoint) return c_maxTimePoint;

            return value;
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration configuration)
        {
            var handler = new PrivaZaHandler();
            handler.Name = StrongName;
            foreach (var condition in Conditions)
            {
                handler.SwiftConditions.Add(condition);
            }
            // Timeline state is written before the step's functions; Number 0 writes 2.
            handler.SwiftFuns.Add(configuration.GlobalVariables[Owner.TimelineState].ElFunSet(Number + 2u));
            foreach (var fun in Functions)
            {
                // Module functions are rendered against this configuration; other functions are
                // added as they are.
                var modFun = fun as PrivaZaModuleFunction;
                if (modFun != null)
                {
                    var fn = modFun.ElFunExecute(configuration);
                    handler.SwiftFuns.Add(fn);
                }
                else
                {
                    handler.SwiftFuns.Add(fun);
                }
            }

            configuration.SwiftHandlersPool.Add(handler);

            return configuration;
        }
    }
}
