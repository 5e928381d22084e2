/*
 * A base class for timeline steps. Each step holds conditions and functions, keeps them parented
 * to the current configuration, validates them, and builds the functions that start or cancel its
 * own deferred handler. The constructor subscribes to both collections, so items added while a
 * configuration is set get SetParent right away. OnConfigurationChanged parents the items that
 * were already present once a configuration arrives. The owning timeline calls
 * GetCancellationFunctions, ElFunStart and ElFunStop when it chains steps together and builds its
 * stop handler.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.Validation;

namespace GALVETIX.PrivaZa.Modules.TimeLine
{
    public abstract class PrivaZaTimeStepModule : PrivaZaNamedConfigurationModule
    {
        protected PrivaZaTimeStepModule()
        {
            // Both collections share one handler, and subscribing in the constructor also covers
            // items added before any configuration exists.
            Conditions.CollectionChanged += collection_changed;
            Functions.CollectionChanged += collection_changed;
        }

        /// <summary>
        /// Set on insert or replace, and cleared on removal, by the timeline's step collection.
        /// </summary>
        internal PrivaZaTimelineModule Owner { get; set; }

        [XmlIgnore]
        public override string TypeName => TimeStep;

        public new const string TimeStep = "TimeStep";



        [XmlElement(ElementName = "Condition")]
        public ObservableCollection<PrivaZaCondition> Conditions { get; } = new ObservableCollection<PrivaZaCondition>();

        [XmlElement(ElementName = "Function")]
        public ObservableCollection<PrivaZaFunction> Functions { get; } = new ObservableCollection<PrivaZaFunction>();



        internal override void OnConfigurationChanged()
        {
            if(Configuration == null)
                return;

            foreach(PrivaZaCondition condition in Conditions)
                condition.SetParent(Configuration);
            foreach(PrivaZaFunction function in Functions)
                function.SetParent(Configuration);
        }
        /// <summary>
        /// Only Add notifications are handled. Items added while Configuration is null are parented
        /// later by OnConfigurationChanged, and items that are not IElChild are skipped.
        /// </summary>
        private void collection_changed(object sender, NotifyCollectionChangedEventArgs e)
        {
            if(e.Action != NotifyCollectionChangedAction.Add)
                return;

            if(Configuration == null)
                return;

            if(e.NewItems == null)
                return;

            foreach(object item in e.NewItems)
            {
                if(!(item is IElChild child))
                    continue;

                child.SetParent(Configuration);
            }
        }

        /// <summary>
        /// The root starts as Success and collects nested results in collection order: every
        /// condition first, then every function.
        /// </summary>
        public ValidationObjectInfo ValidateContent(PrivaZaConfiguration configuration)
        {
            ValidationObjectInfo validation = new ValidationObjectInfo(this, ValidationResults.Success, null);

            foreach(PrivaZaCondition condition in Conditions)
                validation.NestedValidation(condition.Validate());
            foreach(PrivaZaFunction function in Functions)
                validation.NestedValidation(function.Validate());

            return validation;
        }
        public override ValidationObjectInfo Validate(PrivaZaConfiguration configuration)
        {
            ValidationObjectInfo validation = base.Validate(configuration);

            validation.NestedValidation(ValidateContent(configuration));

            return validation;
        }

        /// <summary>
        /// Lazy iterator that yields one cancel function for each function that has one, in
        /// Functions order. It re-reads Functions on every enumeration, so items added later show
        /// up.
        /// </summary>
        internal IEnumerable<PrivaZaFunction> GetCancellationFunctions()
        {
            foreach(PrivaZaFunction function in Functions)
            {
                PrivaZaFunction cancel = function.GetCancelFunction();
                if(cancel == null)
                    continue;

                yield return cancel;
            }
        }
        /// <summary>
        /// The timeline adds this to the previous step's functions, so that step schedules this
        /// step's handler, named by StrongName, after delayMs.
        /// </summary>
        internal PrivaZaFunction ElFunStart(uint delayMs)
        {
            return new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool
            {
                HandlerName = StrongName,
                MilisecondsDelay = delayMs
            };
        }
        /// <summary>
        /// Used by the timeline's stop handler to cancel any pending deferred run of this step's
        /// handler.
        /// </summary>
        internal PrivaZaFunction ElFunStop()
        {
            return new PrivaZaFuncCancelingDefferedExecutionHandlerFromPool
            {
                HandlerName = StrongName
            };
        }
    }
}
