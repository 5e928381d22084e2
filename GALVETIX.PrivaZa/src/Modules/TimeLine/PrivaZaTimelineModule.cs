/*
 * A timeline is an ordered list of steps, rendered into a chain of handlers in which each step
 * schedules the next one. The timeline also adds a byte state variable and a stop handler.
 * TimeStepsCollection sets configuration and owner on each step, renumbers or renames steps after
 * every change, and keeps a restart step at the end. At render time, IncludeInternal registers the
 * state variable and appends a FinalStep unless a restart step is last. It then builds the stop
 * handler, wires each step to start its successor, and finally includes every step. Start sets the
 * state to 1, while FinalStep and the stop handler reset it to 0.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Modules.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;
using GALVETIX.PrivaZa.Objects.Exceptions;
using GALVETIX.PrivaZa.Objects.Exceptions.RenderExceptions;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.TimeLine
{
    [XmlType("TimeLine")]
    public class PrivaZaTimelineModule : PrivaZaNamedConfigurationModule
    {
        public PrivaZaTimelineModule()
        {
            m_timeSteps = new TimeStepsCollection(this);
        }

        [XmlIgnore]
        public override string TypeName => TimeLine;

        public new const string TimeLine = "TimeLine";


        [XmlAttribute]
        public override string Name
        {
            get => base.Name;
            // Re-runs process_steps so that non-action step names, which embed the timeline's
            // StrongName, are rebuilt after a rename.
            set
            {
                base.Name = value;
                m_timeSteps.process_steps();
            }
        }

        /// <summary>
        /// Action steps are read and written under the element name TimeStep.
        /// </summary>
        [XmlElement(Type = typeof(PrivaZaTimeStepModule))]
        [XmlElement(Type = typeof(PrivaZaActionStepModule), ElementName = PrivaZaTimeStepModule.TimeStep)]
        [XmlElement(Type = typeof(PrivaZaRestartStepModule))]
        public ObservableCollection<PrivaZaTimeStepModule> TimeSteps => m_timeSteps;

        /// <summary>
        /// Reading this creates the state variable on first use through get_state.
        /// </summary>
        internal string TimelineState => get_state().Name;


        /// <summary>
        /// Uses a 1 ms default because a zero delay is rejected.
        /// </summary>
        internal void Start(PrivaZaHandler handler) => Start(handler, 1u);
        /// <summary>
        /// Appends two functions to the caller's handler. The first schedules the first step after
        /// afterMs, and the second sets the state to 1. For example, Start(h) schedules
        /// TimeSteps[0] after 1 ms. An empty timeline or a zero delay throws before anything is
        /// added.
        /// </summary>
        internal void Start(PrivaZaHandler handler, uint afterMs)
        {
            if(afterMs == 0)
                throw new InvalidPropertyRenderException(this, nameof(afterMs), "Value can not be 0.");

            if(TimeSteps.Count == 0)
                throw new InvalidPropertyRenderException(this, nameof(TimeSteps.Count), "TimeLine no have time steps.");

            handler.SwiftFuns.Add(new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool
            {
                HandlerName = TimeSteps[0].StrongName,
                MilisecondsDelay = afterMs
            });
            handler.SwiftFuns.Add(new Extentions.UserDataManagement.PrivaZaExtFuncSetVariable
            {
                Variable = TimelineState,
                Value = 1
            });

            return;
        }

        /// <summary>
        /// Runs the handler that create_stop_handler registers under the same strong name, so it
        /// only has an effect once the timeline has been rendered.
        /// </summary>
        public PrivaZaFuncExecuteHandlerFromPool ElFunStop()
        {
            return new PrivaZaFuncExecuteHandlerFromPool
            {
                HandlerName = CreateStrongName("StopHandler"),
            };
        }

        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            ValidationObjectInfo validation = base.Validate(configuration);
            validation.NestedValidation(ValidateContent(configuration));

            return validation;
        }


        /// <summary>
        /// Unlike a step, the root here starts as NotValidated. Only each step's ValidateContent is
        /// nested, not the step's full Validate.
        /// </summary>
        internal ValidationObjectInfo ValidateContent(PrivaZaConfiguration configuration)
        {
            ValidationObjectInfo validation = new ValidationObjectInfo(this, ValidationResults.NotValidated, null);

            foreach(PrivaZaTimeStepModule step in TimeSteps)
                validation.NestedValidation(step.ValidateContent(configuration));

            return validation;
        }


        /// <summary>
        /// Rendering mutates the steps themselves. It may append a FinalStep and adds functions to
        /// the steps' Functions collections. The order matters: FinalStep is appended before the
        /// stop handler is built so its ElFunStop is included.
        /// </summary>
        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration cfg)
        {
            if(TimeSteps.Count == 0)
                return cfg;

            cfg.GlobalVariables.Add(get_state());

            // Add final step
            if(!(TimeSteps[TimeSteps.Count - 1] is PrivaZaRestartStepModule))
                TimeSteps.Add(new FinalStep(get_state()));

            create_stop_handler(cfg, get_state());

            // The last step, either the FinalStep or a restart step, gets no start function
            // because it has no successor.
            for(int i = 0; i < TimeSteps.Count - 1; i++)
            {
                PrivaZaTimeStepModule current = TimeSteps[i];
                PrivaZaTimeStepModule next = TimeSteps[i + 1];

                // The cast assumes every step except the last is a PrivaZaActionStepModule; any
                // other kind throws InvalidCastException. TimePoint is in seconds, so a TimePoint
                // of 5 schedules the next step after 5000 ms.
                current.Functions.Add(next.ElFunStart(((PrivaZaActionStepModule)current).TimePoint * 1000u));
                // Each insert goes to index 0, so the cancellations end up in reverse order ahead
                // of next's own functions. For example, cancels a then b give [b, a, ...].
                foreach(PrivaZaFunction cancel in current.GetCancellationFunctions())
                    next.Functions.Insert(0, cancel);
            }

            // Steps are included after wiring so that their handlers carry the added start and
            // cancel functions.
            foreach(PrivaZaTimeStepModule step in TimeSteps)
                step.IncludeInternal(cfg);

            return cfg;
        }
        /// <summary>
        /// Does nothing if a handler with this name is already in the pool. Otherwise the handler
        /// first resets the state to 0, then for each step in order adds its ElFunStop followed by
        /// its cancellation functions.
        /// </summary>
        private void create_stop_handler(PrivaZaConfiguration cfg, Extentions.UserDataManagement.PrivaZaGlobalVariable state)
        {
            string name = CreateStrongName("StopHandler");
            if(cfg.SwiftHandlersPool.IndexOf(name) != -1)
                return;

            PrivaZaHandler handler = new PrivaZaHandler
            {
                Name = name,
                SwiftFuns =
                {
                    state.ElFunSet(0)
                }
            };

            foreach(PrivaZaTimeStepModule step in TimeSteps)
            {
                handler.SwiftFuns.Add(step.ElFunStop());

                foreach(PrivaZaFunction cancel in step.GetCancellationFunctions())
                    handler.SwiftFuns.Add(cancel);
            }

            cfg.SwiftHandlersPool.Add(handler);
        }
        /// <summary>
        /// Created once and then reused, so the global variable, the stop handler, FinalStep and
        /// Start all refer to the same instance.
        /// </summary>
        private Extentions.UserDataManagement.PrivaZaGlobalVariable get_state()
        {
            if(m_state == null)
            {
                m_state = new Extentions.UserDataManagement.PrivaZaGlobalVariable
                {
                    Name = CreateStrongName("State"),
                    VariableType = TPackAlgorithm.Byte,
                };
            }
            return m_state;
        }


        /// <summary>
        /// Pushes the timeline's configuration to every current step; steps added later get it from
        /// InsertItem.
        /// </summary>
        internal override void OnConfigurationChanged()
        {
            foreach(PrivaZaTimeStepModule timeStep in TimeSteps)
                timeStep.Configuration = Configuration;
        }


        private readonly TimeStepsCollection m_timeSteps;
        private Extentions.UserDataManagement.PrivaZaGlobalVariable m_state;



        /// <summary>
        /// Terminal step appended at render time. Its handler, named by StrongName, resets the
        /// state to 0 and then runs its own functions in order. Any PrivaZaModuleFunction among
        /// them throws a RenderException.
        /// </summary>
        private class FinalStep : PrivaZaTimeStepModule
        {
            internal FinalStep(Extentions.UserDataManagement.PrivaZaGlobalVariable state)
            {
                m_state = state;
            }

            internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration configuration)
            {
                PrivaZaHandler handler = new PrivaZaHandler
                {
                    Name = StrongName,
                    SwiftFuns =
                    {
                        m_state.ElFunSet(0)
                    }
                };
                foreach(PrivaZaFunction function in Functions)
                {
                    if(function is PrivaZaModuleFunction)
                        throw new RenderException(this, "PrivaZaModuleFunction can not be executed from FinalStep");
                    handler.SwiftFuns.Add(function);
                }

                configuration.SwiftHandlersPool.Add(handler);

                return configuration;
            }
            private readonly Extentions.UserDataManagement.PrivaZaGlobalVariable m_state;
        }
        /// <summary>
        /// Collection that keeps each step's owner, configuration and numbering in sync with its
        /// position.
        /// </summary>
        private class TimeStepsCollection : ObservableCollection<PrivaZaTimeStepModule>
        {
            internal TimeStepsCollection(PrivaZaTimelineModule owner)
            {
                m_owner = owner;
            }

            public bool Finalized { get; private set; }

            /// <summary>
            /// A second restart step is dropped silently while one is already present. A newly
            /// inserted restart step is moved to the end by process_steps.
            /// </summary>
            protected override void InsertItem(int index, PrivaZaTimeStepModule item)
            {
                if(has_finalizer(item as PrivaZaRestartStepModule))
                    return;

                item.Configuration = m_owner.Configuration;
                item.Owner = m_owner;
                base.InsertItem(index, item);

                process_steps();
            }

            /// <summary>
            /// Replacing an item assigns owner and configuration to the new item, but does not
            /// renumber the steps.
            /// </summary>
            protected override void SetItem(int index, PrivaZaTimeStepModule item)
            {
                item.Configuration = m_owner.Configuration;
                item.Owner = m_owner;
                base.SetItem(index, item);
            }

            protected override void MoveItem(int oldIndex, int newIndex)
            {
                base.MoveItem(oldIndex, newIndex);
                process_steps();
            }

            /// <summary>
            /// Detaches the step before removing it, then renumbers, which also clears Finalized if
            /// the restart step was the one removed.
            /// </summary>
            protected override void RemoveItem(int index)
            {
                this[index].Configuration = null;
                this[index].Owner = null;
                base.RemoveItem(index);

                process_steps();
            }

            /// <summary>
            /// Returns false for any step that is not a restart step; for a restart step it reports
            /// whether one is already present.
            /// </summary>
            private bool has_finalizer(PrivaZaRestartStepModule step)
            {
                if(step == null)
                    return false;

                return Finalized;
            }

            /// <summary>
            /// Renumbers every step by position. Action steps take the index, and other steps are
            /// named Step1, Step2 and so on from their one-based position. Move triggers MoveItem,
            /// which calls back into this method.
            /// </summary>
            internal void process_steps()
            {
                // Reset before the scan so the flag reflects only the steps present now.
                Finalized = false;

                for(int i = 0; i < Count; i++)
                {
                    // For example, [Action, Action, Restart] gives the actions Number 0 and 1 and
                    // names the restart step "<owner StrongName>.Step3". The byte cast wraps for
                    // positions above 255.
                    PrivaZaActionStepModule action = this[i] as PrivaZaActionStepModule;

                    if(action != null)
                        action.Number = (byte)i;
                    else
                        this[i].Name = $"{m_owner.StrongName}.Step{i + 1}";

                    if(!(this[i] is PrivaZaRestartStepModule))
                        continue;

                    Finalized = true;

                    // For example, inserting a restart step at 0 into [A, B] gives [R, A, B]. The
                    // move turns it into [A, B, R], and the nested pass renumbers A to 0, B to 1,
                    // and names R Step3.
                    if(i != Count - 1)
                        Move(i, Count - 1);
                }
            }
            private readonly PrivaZaTimelineModule m_owner;
        }
    }
}
