using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using System.Linq;
using GALVETIX.PrivaZa.Modules.TimeLine;

namespace GALVETIX.PrivaZa.Modules.Safety
{
    /// <summary>
    /// The module try to detect a person who is fallen off the ground just 
    /// due to the fact that the device carried by this person is inclined  more 
    /// than a given threshold angle value (defined in the configuration).
    /// </summary>
    /// <remarks>
    /// I addition to The User Manual.
    /// <para>
    /// The condition is established that this state of the Terminal theoretically can not 
    /// be sustained more than a given guard interval (45 seconds by default).
    /// </para>
    /// <para>
    /// The employer can define additional remedy steps in this case, 
    /// as for example, call and so on...
    /// The safety rollover-detect module has significantly application in industrial sector. 
    /// It detects cases of accidents on the production when the person is knocked down 
    /// mechanical or vehicle that lead to irreversible trauma. 
    /// Employer typically adds to a set of actions while the rollover detect condition holds, 
    /// canceling equipment, including vehicles, power supply and<para\> mechanisms 
    /// that threaten the life and health of our employees.
    /// </para>
    /// </remarks>
    [XmlType("Rolloverdetect")]
    public  class PrivaZaRolloverdetectModule : PrivaZaEventModule, IEnableDebugOutput
    {
        /// <summary>
        /// Type name written by TypeName and used as the prefix of the shared debug handler name,
        /// so it must stay unique among modules.
        /// </summary>
        public const string Rolloverdetect = "Rolloverdetect";
        private uint m_guardInterval = 45;
        private bool m_enableDebugOutput;
        private ushort m_thresholdAngle = 60;

        /// <summary>
        /// The handler is responsible for tracking changes in the input values.
        /// </summary>
        private static readonly string m_debugHandlerName = string.Format("{0}.Debug", Rolloverdetect);
        /// <summary>
        /// One static instance shared by every rollover module; IncludeInternal adds it only when
        /// no handler of this name is in the accelerometer list yet, so it appears at most once per
        /// configuration.
        /// </summary>
        private static readonly PrivaZaHandler m_debugHandler = new PrivaZaHandler
        {
            Name = m_debugHandlerName,
            SwiftFuns =
            {
                PrivaZaConfigurationModule.PrintElDebug,
                new PrivaZaFuncPrintExText
                {
                    DisplayRegion = TDisplayTextRegion.Region2,
                    Param = TGlobalVariable.TiltRef,
                    Text = "Tilt: %d"
                }
            }
        };
        public PrivaZaRolloverdetectModule()
        {
        }

        [XmlIgnore]
        public override string TypeName
        {
            get { return Rolloverdetect; }
        }

        [XmlAttribute]
        public ushort ThresholdAngle
        {
            get { return m_thresholdAngle; }
            set
            {
                if (m_thresholdAngle != value)
                {
                    m_thresholdAngle = value;
                    OnPropertyChanged(nameof(ThresholdAngle));
                }
            }
        }

        /// <remarks>
        /// In conformity with User Manual
        /// </remarks>
        [XmlAttribute]
        public ushort GuardInterval
        {
            // The backing field is a uint but the attribute is a ushort, so only values up to
            // 65535 seconds round-trip through XML.
            get { return (ushort)m_guardInterval; }
            set
            {
                // The comparison uses the raw value, while the stored value is normalized, so a
                // setter call can raise a change notification even when the normalized result is
                // unchanged.
                if (m_guardInterval != value)
                {
                    m_guardInterval = PrivaZaActionStepModule.NormalizeTimeValue(value);
                    OnPropertyChanged(nameof(GuardInterval));
                }
            }
        }

        /// <summary>
        /// The EnableDebugOutput property gets/sets a value indicating whether debug output is enable or disable.
        /// </summary>
        [XmlAttribute]
        public bool EnableDebugOutput
        {
            get { return m_enableDebugOutput; }
            set
            {
                if (m_enableDebugOutput != value)
                {
                    m_enableDebugOutput = value;
                    OnPropertyChanged(nameof(EnableDebugOutput));
                }
            }
        }

        public override bool CanTraceState()
        {
            return true;
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            // The trace event is registered first so the rollover report is added and sent at once
            // when the action fires.
            TraceEvent(new PrivaZaFuncTraceExtendedEvent
            {
                Event = PrivaZaFuncTraceExtendedEvent.ExtendedEvents.Rollover,
                Control = TControl.AddToReportAndImmediatelyTransmit

            });

            // The action is included before its TimelineState and stop function are referenced by
            // the handlers below.
            Action.IncludeInternal(cfg);
            var handlerName = CresteStrongName("ExceedAngleHandler");
            var exceedAngleHandler = new PrivaZaHandler
            {
                Name = handlerName,
                SwiftConditions =
                {
                    new PrivaZaConditionLogicalTilt
                    {
                        // The trigger also requires TimelineState to equal 0, so a tilt above the
                        // threshold starts the timer only while the action is not already running.
                        Axis = PrivaZaConditionLogicalTilt.TAxis.Ref,
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Greater,
                        Tilt = m_thresholdAngle
                    },
                    new PrivaZaConditionGlobalLogical
                    {
                        FirstOperand = new PrivaZaVarParam
                        {
                            ExtVariable = Action.TimelineState
                        },
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                        SecondOperand = new PrivaZaParam
                        {
                            ParamValue = 0
                        }
                    }
                }
            };

            // The guard interval is in seconds and the timer takes milliseconds; the default of 45
            // gives 45000.
            Action.Start(exceedAngleHandler, m_guardInterval * 1000);
            IncludeConditions(cfg, exceedAngleHandler);
            // Tilt at or below the threshold stops the timeline, so the alarm fires only when the
            // device stays tilted for the whole guard interval.
            var secondHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("NormalAngleHandler"),
                SwiftConditions =
                {
                    new PrivaZaConditionLogicalTilt
                    {
                        Axis = PrivaZaConditionLogicalTilt.TAxis.Ref,
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.LessOrEqual,
                        Tilt = m_thresholdAngle
                    }
                },
                 SwiftFuns =
                {
                    Action.ElFunStop(),
                }
            };

            // Both handlers go into the accelerometer list so they are evaluated on every
            // accelerometer update.
            cfg.SwiftAccelerometerHandlers.Add(exceedAngleHandler);
            cfg.SwiftAccelerometerHandlers.Add(secondHandler);

            if (m_enableDebugOutput)
            {
                if (cfg.SwiftAccelerometerHandlers.Count(h => m_debugHandlerName.Equals(h.Name)) == 0)
                {
                    cfg.SwiftAccelerometerHandlers.Add(m_debugHandler);
                }
            }
            return cfg;
        }
    }
}
