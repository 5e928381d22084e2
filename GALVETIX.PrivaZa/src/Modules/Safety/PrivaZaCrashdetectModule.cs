using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects.ElContainers;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Modules.TimeLine;

namespace GALVETIX.PrivaZa.Modules.Safety
{
    /// <summary>
    /// The crash-detect module allows you to detect a crash, a heavy accident.
    /// There are two conditions that define the occurrence of the target event.
    /// </summary>
    /// <remarks>/// 
    /// I addition to The User Manual.
    /// <para>
    ///  The first condition is to overcome threshold acceleration (which is determined by the configuration), 
    ///  the second one is to exceed threshold delta acceleration within specified period in time (also determined in configuration). 
    ///  After that there is a non-cancelable time interval Control Time (15 sec by default).
    /// During this time deferred task activates the execution of the event.
    /// </para>
    /// <para>
    /// In first seconds during control time period the person has a chance to cancel the event.
    /// It is done by correcting the working position of the device towards beginning posture and keeping it no less than 2 seconds.
    /// </para>
    /// <para>
    /// At the end a calculation takes place to detect peak acceleration and delta acceleration to indicate 
    /// severity of the crash. If acceleration during the peak is greater than PeakAcceleration value to set in the configuration,
    /// then the vehicle most likely had heavy/not-normal accident.
    /// In this case the handler transmits a 'Incident Detected' report since it is essential to notify the dispatch desk about it. 
    /// </para>
    /// </remarks>
    [XmlType("Crashdetect")]
    public  class PrivaZaCrashdetectModule : PrivaZaEventModule, IEnableDebugOutput
    {
        /// <summary>
        /// Type name returned by TypeName.
        /// </summary>
        public const string Crashdetect = "Crashdetect";
        /// <summary>
        /// Peak factor in units of g; zero makes both the reset condition and the squared threshold
        /// below zero.
        /// </summary>
        private uint m_peakAcceleration = 8;
        private uint m_guardInterval = 10;
        private uint m_normalAccelerationThreshold = 30;
        private uint m_controlTime = 15;
        private bool m_enableDebugOutput;

        public PrivaZaCrashdetectModule()
        {
        }

        [XmlIgnore]
        public override string TypeName
        {
            get { return Crashdetect; }
        }

        /// <summary>
        /// Хит. Темп прироста ускорения, измеренный в [0....15]X9.81. Рекомендованное значение PeakAccelerationFactor = 8
        /// If the value is equel to 0 the module continue the execution under supposition that it has been already determined by another module. 
        /// </summary>
        [XmlAttribute]
        public uint PeakAccelerationFactor
        {
            get { return m_peakAcceleration; }
            set
            {
                if (value != m_peakAcceleration)
                {
                    m_peakAcceleration = value;
                    OnPropertyChanged(nameof(PeakAccelerationFactor));
                }
            }
        }

        /// <summary>
        /// The guard interval represects a time interval after which the crash-detect module is activated.
        /// </summary>
        /// <remarks>
        /// I addition to The User Manual.
        /// Firmware does not keep track of achieving threshold ascceleration value imidiatelly, and the crash-dedtect module are supplied with GuardInterval when is activated (Start position of the device).
        /// If Guard interval = 0 the module does not operator at all, otherwise the device has become fully operate only in GuardInterval sec.
        /// </remarks>
        [XmlAttribute]
        public ushort GuardInterval
        {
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
        /// Threshold of acceleration (delta, without g) up to witch a traffic is believed to be normal. 
        /// Usually identical to the speed of the roughness of the road when driving on it.
        /// Measured in sqrt (2 * g).
        /// </summary>
        [XmlAttribute]
        public uint NormalAccelerationThreshold
        {
            get { return m_normalAccelerationThreshold; }
            set
            {
                if (m_normalAccelerationThreshold != value)
                {
                    m_normalAccelerationThreshold = value;
                    OnPropertyChanged(nameof (NormalAccelerationThreshold));
                }
            }
        }

        /// <summary>
        /// Сontrol time to decide whether device was onfortunately knocked or serious crash had happened.
        /// Has to be not less then 5 sec.
        /// </summary>
        [XmlAttribute]
        public uint ControlTime
        {
            get { return m_controlTime; }
            set
            {
                if (m_controlTime != value)
                {
                    m_controlTime = value;
                    OnPropertyChanged(nameof(ControlTime));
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
            TraceEvent(new PrivaZaFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.CrashDetected,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            // This empty first step marks the confirmed crash; with debug output enabled it only
            // prints the debug text. Its time is the control time, in which the crash can be
            // cancelled.
            var temporaryStep = new PrivaZaActionStepModule { TimePoint = m_controlTime };
            Action.TimeSteps.Insert(0, temporaryStep);

            if (m_enableDebugOutput)
            {
                temporaryStep.Functions.Add(PrivaZaConfigurationModule.PrintElDebug);
                temporaryStep.Functions.Add("Accident confirmed".ElFunDisplay());
            }

            Action.IncludeInternal(cfg);
            var resetHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("Reset"),
                SwiftConditions =
                {
                       new PrivaZaConditionPeakAcceleration
                       {
                           PeakAccelerationFactor = m_peakAcceleration
                       }
                }
            };

            // The reset handler is only placed in the pool; it runs when the exceed handler
            // executes it after a crash.
            cfg.SwiftHandlersPool.Add(resetHandler);

            var exceedAccelerationHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("ExceedAccelerationHandler"),
                SwiftConditions =
                {
                    TGlobalVariable.PeakSqrAcceleration.ElConGreaterOrEqual(m_peakAcceleration * m_peakAcceleration * 256)
                }
            };

            cfg.SwiftAccelerometerHandlers.Add(exceedAccelerationHandler);

            if (m_enableDebugOutput)
            {
                exceedAccelerationHandler.SwiftFuns.Add(PrivaZaConfigurationModule.PrintElDebug);
                exceedAccelerationHandler.SwiftFuns.Add("Crash detected".ElFunDisplay());
                // Somehow it is a 'SQRT'
                var sqrtHandler = sqrt(cfg, TGlobalVariable.PeakSqrAcceleration, TDisplayTextRegion.Region3);
                cfg.SwiftHandlersPool.Add(sqrtHandler);
                exceedAccelerationHandler.SwiftFuns.Add(sqrtHandler.ElFunExecute(PrerequisiteToContinue.Any));

                // store delta acceleration in UserVariable1
                cfg.SwiftAccelerometerHandlers.Add(new PrivaZaHandler
                {
                    SwiftFuns =
                    {
                        TGlobalRWVariable.UserVariable1.ElFunSet(TGlobalVariable.SqrDeltaAcceleration),
                        TGlobalRWVariable.UserVariable1.ElFunDiv(10),
                        TGlobalRWVariable.UserVariable1.ElFunDisplay(TDisplayTextRegion.Region4, 2, "Acc. THLD: %d"),
                    }
                });
            }

            // The guard interval is converted from seconds to milliseconds; the default of 10
            // gives 10000.
            Action.Start(exceedAccelerationHandler, m_guardInterval * 1000);
            IncludeConditions(cfg, exceedAccelerationHandler);
            // The reset call is appended after the conditions and the start function, so it runs
            // last in the exceed handler.
            exceedAccelerationHandler.SwiftFuns.Add(resetHandler.ElFunExecute(PrerequisiteToContinue.Any));
            normal_acceleration(cfg);
            return cfg;
        }

        /// <summary>
        /// Adds a handler that stops the action when movement returns to the normal delta range
        /// while TimelineState is 2.
        /// </summary>
        private void normal_acceleration(PrivaZaConfiguration cfg)
        {
            var normalAccelerationHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("NormalAccelerationHandler"),
                SwiftConditions =
            {
                new PrivaZaConditionDeltaAcceleration
                {
                    DeltaThreshold = m_normalAccelerationThreshold
                },
                new PrivaZaConditionGlobalLogical
                {
                    FirstOperand = Action.TimelineState,
                    Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                    SecondOperand = 2,
                }
            },

                SwiftFuns =
            {
                Action.ElFunStop(),
            }
            };

            cfg.SwiftAccelerometerHandlers.Add(normalAccelerationHandler);
        }

        /// <summary>
        /// Builds a display handler that shows the integer square root of a value scaled by 256,
        /// for results 2 through 14.
        /// </summary>
        private PrivaZaHandler sqrt(PrivaZaConfiguration cfg, TGlobalVariable param, TDisplayTextRegion region)
        {
            var answer = new PrivaZaHandler { Name = "SQRT" };
            // Each range overlaps the next, from (i-1)^2*256 up to (i+1)^2*256 exclusive, so for i
            // = 3 it covers 1024 to 4096; a value can match two bands.
            for (uint i = 2; i < 15; i++)
            {
                var handler =
                    new PrivaZaHandler
                    {
                        Name = $"SQRT{i}",
                        SwiftConditions =
                        {
                        param.ElConGreater((i - 1) * (i - 1) * 256),
                        param.ElConLess((i + 1) * (i + 1) * 256),
                        },
                        SwiftFuns =
                        {
                        $"Imp. Acc. THLD: {i}".ElFunDisplay(region, 5)
                        }
                    };
                cfg.SwiftHandlersPool.Add(handler);
                // HandlerHasNotExecuted means only the first matching band is shown, so a value in
                // an overlap shows the lower result.
                answer.SwiftFuns.Add(handler.ElFunExecute(PrerequisiteToContinue.HandlerHasNotExecuted));
            }

            // This is added after all the bands and runs whatever the value is, so it writes to
            // the same region after any band.
            answer.SwiftFuns.Add("Imp. Acc. > 15".ElFunDisplay(region, 5));
            return answer;
        }
    }
}
