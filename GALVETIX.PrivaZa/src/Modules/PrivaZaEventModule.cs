/*
 * Defines the abstract base for event modules: named, enableable events that pair a collection of
 * conditions with a timeline held in Action. An event is identified by StrongName, which joins
 * TypeName and Name with a dot; the same name is given to the timeline and prefixes the handlers
 * the event creates. Subclasses implement IncludeInternal and call IncludeConditions to turn the
 * conditions into handlers in the configuration's pool, gated either through a handler's
 * conditions or through a function list. Setting Configuration passes the same reference on to the
 * timeline, and Name validation needs it set first. Static helpers find the concrete event types
 * by reflection and create instances, optionally adding them to cfg.Events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml.Serialization;

namespace GALVETIX.PrivaZa.Modules
{
    /// <summary>
    /// As with configuration modules, XmlSerializer only handles the derived event types listed
    /// here when reading or writing a member typed as this base.
    /// </summary>
    [XmlInclude(typeof(PrivaZaStartOfDeviceEventModule))]
    [XmlInclude(typeof(Safety.PrivaZaMandownModule))]
    [XmlInclude(typeof(Safety.PrivaZaRolloverdetectModule))]
    [XmlInclude(typeof(Safety.PrivaZaNomovementModule))]
    [XmlInclude(typeof(Safety.PrivaZaCrashdetectModule))]
    [XmlInclude(typeof(Safety.PrivaZaLoneworkerModule))]
    [XmlInclude(typeof(Transport.PrivaZaWiFiStatusModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaButtonStatusModule))]
    [XmlInclude(typeof(UserEvents.PrivaZaUserEventModule))]
    [XmlInclude(typeof(Bcon.PrivaZaTiedBeaconModule))]
    [XmlInclude(typeof(UserModule.PrivaZaUserModule))]
    [XmlInclude(typeof(Telemetry.PrivaZaTelemetryEventModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaChannelStatusModule))]
    [XmlInclude(typeof(Ergonomic.PrivaZaCallStatusModule))]
    public abstract class PrivaZaEventModule : INotifyPropertyChanged, Objects.Validation.IElParent
    {
        #region Interface

        [XmlIgnore]
        public abstract string TypeName { get; }

        internal abstract Objects.PrivaZaConfiguration IncludeInternal(Objects.PrivaZaConfiguration configuration);
        #endregion

        #region Methods

        /// <summary>
        /// Conditions is created here with the event as its owner and has no setter, so the event
        /// keeps the same collection object for its whole life.
        /// </summary>
        public PrivaZaEventModule()
        {
            Conditions = new  Objects.CustomDataStructures.PrivazaConditionsCollection(this);
        }
        #endregion

        #region Fields
        /// <summary>
        /// Starts with a fresh timeline so Action is not null. The Name and Configuration setters
        /// keep the timeline's Name and Configuration in step with the event.
        /// </summary>
        private Modules.TimeLine.PrivaZaTimelineModule m_actionModule = new Modules.TimeLine.PrivaZaTimelineModule();
        private bool m_isEnabled;
        private string m_name;
        private Objects.PrivaZaConfiguration m_configuration;

        #endregion

        #region Propertys

        [XmlAttribute()]
        public virtual string Name
        {
            get { return m_name; }
            // Order matters. The field is set first, so StrongName already includes the new name
            // when it is validated and copied to the timeline, and listeners are then told that
            // StrongName changed too.
            set {
                if (m_name != value)
                {
                    m_name = value;
                    OnPropertyChanged();
                    // Validation needs Configuration. While Configuration is null, the name is
                    // reported invalid with the parent-is-null message.
                    OnValidated(new Objects.Validation.ValidationPropertyInfo(nameof(Name), ValidateName(StrongName)));
                    m_actionModule.Name = StrongName;
                    OnPropertyChanged(nameof(StrongName));
                }
            }
        }

        /// <summary>
        /// Example: TypeName StartOfDevice and Name Boot give "StartOfDevice.Boot". With no name
        /// set yet the result is "StartOfDevice.", because null interpolates as empty.
        /// </summary>
        [XmlIgnore()]
        public string StrongName
        {
            get { return $"{TypeName}.{m_name}"; }
        }

        [XmlAttribute()]
        public bool IsEnabled
        {
            get { return m_isEnabled; }
            set
            {
                if (m_isEnabled != value)
                {
                    m_isEnabled = value;
                    OnPropertyChanged(nameof(IsEnabled));
                }
            }
        }

        [XmlElement(ElementName = "Condition")]
        public Objects.CustomDataStructures.PrivazaConditionsCollection Conditions { get; }

        /// <summary>
        /// Null assignments are ignored, so the timeline can be replaced but not cleared.
        /// </summary>
        public Modules.TimeLine.PrivaZaTimelineModule Action
        {
            get { return m_actionModule; }
            set
            {
                if (value != null)
                {
                    m_actionModule = value;
                    OnPropertyChanged(nameof(Action));
                }
            }
        }

        /// <summary>
        /// No equality check: every assignment, including null, is forwarded to the current
        /// timeline.
        /// </summary>
        internal Objects.PrivaZaConfiguration Configuration
        {
            get { return m_configuration; }
            set
            {
                m_configuration = value;
                m_actionModule.Configuration = m_configuration;
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Example: for an event whose StrongName is StartOfDevice.Boot,
        /// CresteStrongName("Conditions") returns "StartOfDevice.Boot.Conditions".
        /// </summary>
        public string CresteStrongName(string name)
        {
            return $"{StrongName}.{name}";
        }

        /// <summary>
        /// Convenience overload that gates the given master handler by adding to its own
        /// SwiftConditions list.
        /// </summary>
        protected void IncludeConditions(Objects.PrivaZaConfiguration configuration, Objects.ElContainers.PrivaZaHandler masterHandler)
        {
            IncludeConditions(configuration, masterHandler.SwiftConditions);
        }

        /// <summary>
        /// With no conditions nothing is added, and the caller's handler or list stays ungated.
        /// Otherwise one aggregate handler named &lt;StrongName&gt;.Conditions goes into the pool,
        /// and the caller's collection gets a condition on that handler's result being
        /// HandlerHasNotExecuted.
        /// </summary>
        protected void IncludeConditions(Objects.PrivaZaConfiguration configuration, ICollection<GALVETIX.PrivaZa.Conditions.PrivaZaCondition> conditions)
        {
            if (Conditions.Count == 0)
            {
                return;
            }

            var conditionHandler = new Objects.ElContainers.PrivaZaHandler { Name = CresteStrongName("Conditions") };
            configuration.SwiftHandlersPool.Add(conditionHandler);
            conditions.Add(conditionHandler.ElConResult(GALVETIX.PrivaZa.Conditions.HandlerResult.HandlerHasNotExecuted));

            // Each condition gets a pool handler of its own that holds only that condition, and
            // the aggregate handler receives one result condition per such handler. Example: two
            // conditions on StartOfDevice.Boot produce StartOfDevice.Boot.Condition0.<c> and
            // StartOfDevice.Boot.Condition1.<c>, where <c> is the condition's ToString and the
            // post-increment numbers them from 0.
            uint conditionCounter = 0;
            foreach (var c in Conditions)
            {
                var singleConditionHandler = new Objects.ElContainers.PrivaZaHandler
                {
                    Name = CresteStrongName($"Condition{conditionCounter++}.{c}"),
                    SwiftConditions = { c }
                };
                configuration.SwiftHandlersPool.Add(singleConditionHandler);
                conditionHandler.SwiftConditions.Add(singleConditionHandler.ElConResult(GALVETIX.PrivaZa.Conditions.HandlerResult.HandlerHasNotExecuted));
            }
        }

        /// <summary>
        /// Same pool layout as the overload above, but for a function list. It appends a call that
        /// executes the aggregate handler from the pool, with HandlerHasNotExecuted as the
        /// prerequisite for the following functions to continue.
        /// </summary>
        protected void IncludeConditions(Objects.PrivaZaConfiguration configuration, ICollection<GALVETIX.PrivaZa.Functions.PrivaZaFunction> functions)
        {
            if (Conditions.Count == 0)
            {
                return;
            }

            var conditionHandler = new Objects.ElContainers.PrivaZaHandler { Name = CresteStrongName("Conditions") };
            configuration.SwiftHandlersPool.Add(conditionHandler);
            functions.Add(new GALVETIX.PrivaZa.Functions.PrivaZaFuncExecuteHandlerFromPool()
            {
                HandlerName = conditionHandler.Name,
                ContinueIf = GALVETIX.PrivaZa.Functions.PrerequisiteToContinue.HandlerHasNotExecuted
            });

            uint conditionCounter = 0;
            foreach(var c in Conditions)
            {
                var singleConditionHandler = new Objects.ElContainers.PrivaZaHandler
                {
                    Name = CresteStrongName($"Condition{conditionCounter++}.{c}"),
                    SwiftConditions = { c }
                };
                configuration.SwiftHandlersPool.Add(singleConditionHandler);
                conditionHandler.SwiftConditions.Add(singleConditionHandler.ElConResult(GALVETIX.PrivaZa.Conditions.HandlerResult.HandlerHasNotExecuted));
            }
        }

        /// <summary>
        /// Base events report false; a subclass overrides this to report that it can trace state.
        /// </summary>
        public virtual bool CanTraceState()
        {
            return false;
        }

        /// <summary>
        /// Replaces every save and send placeholder in the timeline with a copy of the function
        /// of its own. A save sets AddToReport; a send keeps the function's Control, or
        /// AddToReportAndTransmit when that Control does not transmit.
        /// </summary>
        protected void TraceEvent(GALVETIX.PrivaZa.Functions.TreceEventFunctions.PrivaZaFuncTraceEventBase function)
        {
            foreach (var action in Action.TimeSteps)
            {
                // Indexing with e lets each list entry be replaced in place while looping, which a
                // foreach over Functions would not allow.
                for (int e = 0; e < action.Functions.Count; e++)
                {
                    if (action.Functions[e] is Modules.Functions.PrivaZaFunSaveModuleEvent)
                    {
                        action.Functions[e] = function.Copy(Enums.TControl.AddToReport);
                    }
                    else if (action.Functions[e] is Modules.Functions.PrivaZaFunSendModuleEvent)
                    {
                        // The comparison relies on the enum's numeric order. Any Control below
                        // AddToReportAndTransmit is raised to it, while that value or any higher
                        // one is kept.
                        action.Functions[e] = function.Copy(function.Control < Enums.TControl.AddToReportAndTransmit ? Enums.TControl.AddToReportAndTransmit : function.Control);
                    }
                }
            }
        }

        #endregion

        #region Validations

        public event Objects.Validation.PrivaZaValidationEventHandler Validated;
        protected virtual void OnValidated(Objects.Validation.ValidationInfo validationInfo)
        {
            Validated?.Invoke(this, new Objects.EventArgs.PrivaZaValidationEventArgs(validationInfo));
        }

        /// <summary>
        /// Three checks run in order and stop at the first failure. ValidateNameId checks the
        /// strong name's format, then Configuration must be set, then the result of
        /// Configuration.Events.Contains for this strong name must be valid.
        /// </summary>
        private Objects.Validation.ValidationPropertyInfo ValidateName(string strongName)
        {
            var r = Objects.Validation.ValidationExtensions.ValidateNameId(strongName);
            if(r.IsValidly == false)
            {
                return new Objects.Validation.ValidationPropertyInfo(nameof(Name), r);
            }

            if(Configuration == null)
            {
                return new Objects.Validation.ValidationPropertyInfo(nameof(Name),Objects.Validation.ValidationResults.Invalid, Properties.Resources.Validation_ParentIsNull);
            }

            r = Configuration.Events.Contains(strongName);
            if(r.IsValidly == false)
            {
                return new Objects.Validation.ValidationPropertyInfo(nameof(Name), r);
            }

            return new Objects.Validation.ValidationPropertyInfo(nameof(Name), Objects.Validation.ValidationResults.Success);
        }

        /// <summary>
        /// Collects the name check, each condition's own Validate and the timeline's content check
        /// against the given configuration into one ValidationObjectInfo.
        /// </summary>
        public virtual Objects.Validation.ValidationObjectInfo Validate(Objects.PrivaZaConfiguration configuration)
        {
            var r = new Objects.Validation.ValidationObjectInfo(this);
            r.NestedValidation(ValidateName(StrongName));

            foreach(var c in Conditions)
            {
                r.NestedValidation(c.Validate());
            }

            r.NestedValidation(Action.ValidateContent(configuration));
            return r;
        }

        #endregion

        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public override string ToString()
        {
            return $"Name: {StrongName}";
        }

        public Objects.Validation.IElParent GetParent()
        {
            return m_configuration;
        }
        #endregion

        #region Static
        /// <summary>
        /// IsSubclassOf also matches indirect subclasses, and abstract types are filtered out, so
        /// the result is every concrete type in this assembly that derives from PrivaZaEventModule.
        /// </summary>
        public static IEnumerable<Type> GetModuleTypes()
        {
            return (from t in typeof(PrivaZaEventModule).Assembly.GetTypes() where t.IsSubclassOf(typeof(PrivaZaEventModule)) && !t.IsAbstract select t);
        }

        /// <summary>
        /// With createAndAdd false, the module is only constructed and not attached to cfg. type
        /// needs a public parameterless constructor and must derive from this class, or the call
        /// throws.
        /// </summary>
        public static PrivaZaEventModule Create(Type type, Objects.PrivaZaConfiguration cfg, bool createAndAdd)
        {
            var eventModule = (PrivaZaEventModule)Activator.CreateInstance(type);

            if (createAndAdd)
            {
                cfg.Events.Add(eventModule);
            }

            return eventModule;
        }
        #endregion
    }
}
