using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects.ElContainers;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Modules.TimeLine;
using GALVETIX.PrivaZa.Objects;

namespace GALVETIX.PrivaZa.Modules.Safety
{
    /// <summary>
    /// A lone worker has been implemented to make a device lock if there is no oportunity to user interface thru this long interval.
    /// Otherwise the device is still available for by -passer to execute any kind of onpropriated operations. 
    /// </summary>
    /// <remarks>
    /// I addition to The User Manual.
    /// <para>
    /// That provides GuardInterval that a time periood to which the actions power on/power of is deferred.
    /// </para>
    /// </remarks>
    [XmlType("Loneworker")]
    public  class PrivaZaLoneworkerModule : PrivaZaEventModule
    {
        public const string Loneworker = "Loneworker";
        /// <summary>
        /// The default of 1800 seconds is 30 minutes without user input.
        /// </summary>
        private uint m_guardInterval = 1800;

        public PrivaZaLoneworkerModule()
        {
        }

        [XmlIgnore]
        public override string TypeName
        {
            get { return Loneworker; }
        }

        /// <summary>
        /// A delay between power off action and start of module operation.
        /// </summary>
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

        public override bool CanTraceState()
        {
            return true;
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            TraceEvent(new PrivaZaFuncTraceEvent
            {
                Event = SwiftEvents.TEvent.LoneWorker,
                Control = TControl.AddToReportAndImmediatelyTransmit
            });

            // Extra conditions become a step one second into the timeline, so they are checked
            // before the original steps run.
            if (Conditions.Count > 0)
            {
                var step = new PrivaZaHandler { Name = CresteStrongName("ConditionsStep") };
                cfg.SwiftHandlersPool.Add(step);
                IncludeConditions(cfg, step);
                Action.TimeSteps.Insert(0, new PrivaZaActionStepModule(1, step));
            }

            Action.IncludeInternal(cfg);

            var restartHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("restartHandler"),
                SwiftConditions =
                {
                    new PrivaZaConditionStateOfTheDeferredHandler
                    {
                        // TimeSteps[0] is read after any insert above, so it names the conditions
                        // step when conditions exist and otherwise the first configured step.
                        HandlerName = Action.TimeSteps[0].StrongName,
                        Result = PrivaZaConditionStateOfTheDeferredHandler.HandlerState.HandlerHasStarted
                    },
                },
                SwiftFuns =
                {
                    new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool
                    {
                        // When the first step has already started, it is pushed back a full guard
                        // interval, which restarts the countdown.
                        HandlerName =  Action.TimeSteps[0].StrongName,
                        MilisecondsDelay = m_guardInterval * 1000
                    }
                }
            };

            cfg.SwiftHandlersPool.Add(restartHandler);

            var puiHandler = new PrivaZaHandler
            {
                Name = CresteStrongName("PuiHandler"),
                SwiftConditions =
                {
                    restartHandler.ElConNotExecuted()
                },

                SwiftFuns =
                {
                    Action.ElFunStop(),
                }
            };

            cfg.SwiftPhysicalUserInputHandlers.Add(puiHandler);
            // Each user input restarts the countdown, so the alarm fires only after GuardInterval
            // seconds with no input.
            Action.Start(puiHandler, m_guardInterval * 1000);
            // The countdown also starts when the device starts, so it runs even before the first
            // input.
            Action.Start(cfg.SwiftStartHandlers.GetGlobalHandler(), m_guardInterval * 1000);

            return cfg;
        }
    }
}
