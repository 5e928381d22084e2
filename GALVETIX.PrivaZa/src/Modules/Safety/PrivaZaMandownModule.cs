using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using System.Linq;

namespace GALVETIX.PrivaZa.Modules.Safety
{
    /// <summary>
    /// Check the angle signals to the device humannel right down are nodified the situation when a employee might be in a serious trouble.
    /// Normally operating range is no more that 40/5 degree clockwise and counterclockwise relativlety the A-adjustment level (see the specification for more)
    /// </summary> 
    /// <remarks>
    /// In addition to the manual:
    /// <para>
    /// The condition always includes logical consideration: whether a rollover is no more than X sec. 
    /// This to exclude false response to a situation when the device changes from
    /// a vertical position by more than X degrees and then or with a small or continuing rotation back without losing verticality.
    /// After successful verification of the rollover is followed by a calculation of guard interval.
    /// </para>
    /// <para>
    /// The channel value represents the device state condition, which defines whether a time has enough to 
    /// elapse “in a rollover” to proclaim device owner is not in danger.
    /// </para>
    /// <para>
    /// The module implies that it is possible that a device might help to step up and then onwer falls 
    /// some how because of something, this time the return in the vertical position will not cancel the man-down alarm.
    /// </para>
    /// </remarks>
    [XmlType("Mandown")]
    public  class PrivaZaMandownModule : PrivaZaEventModule, IEnableDebugOutput
    {
        /// <summary>
        /// Type name returned by TypeName and used as the prefix of the shared debug handler name.
        /// </summary>
        public const string Mandown = "Mandown";
        private uint m_guardInterval = 45;
        private ushort m_thresholdAngle = 60;
        private bool m_enableDebugOutput;

        public PrivaZaMandownModule()
        {
        }

        [XmlIgnore]
        public override string TypeName
        {
            get { return Mandown; }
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
            // The uint field is cast to ushort, so only values up to 65535 seconds round-trip.
            get { return (ushort)m_guardInterval; }
            set
            {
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
            TraceEvent(new PrivaZaFuncTraceEvent()
            {
                Event = SwiftEvents.TEvent.ManDown,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            // The action must be included before its TimelineState and stop function are used by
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
                        // The trigger requires TimelineState 0 as well, so a tilt above the
                        // threshold starts the timer only when the action is idle.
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

            // The guard interval in seconds is scaled to milliseconds; the default of 45 gives
            // 45000.
            Action.Start(exceedAngleHandler, m_guardInterval * 1000);
            IncludeConditions(cfg, exceedAngleHandler);
            // Returning to or below the threshold stops the action, so a brief tilt never raises
            // the alarm.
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

            cfg.SwiftAccelerometerHandlers.Add(exceedAngleHandler);
            cfg.SwiftAccelerometerHandlers.Add(secondHandler);
            
            if (m_enableDebugOutput)
            {
                // The shared static debug handler is added at most once per configuration, even
                // with several man-down modules.
                if (cfg.SwiftAccelerometerHandlers.Count(h => m_debugHandlerName.Equals(h.Name)) == 0)
                {
                    cfg.SwiftAccelerometerHandlers.Add(m_debugHandler);
                }
            }
            
            return cfg;
        }

        /// <summary>
        /// The handler is responsible for tracking changes in the input values.
        /// </summary>
        private static readonly string m_debugHandlerName = string.Format("{0}.Debug", Mandown);
        /// <summary>
        /// Static instance shared by all man-down modules; its name differs from the rollover debug
        /// handler so both can be present.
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
    }
}
