/*
 * Turns a list of CAN log values into a configuration script: each value gets a parser and a slot
 * in a shared 32-bit array, and a serial-port data handler packs the triggered slots into a
 * report. IncludeInternal drives the build, and canlog_parser numbers the values and collects
 * their handlers. pack_by_mask and pack_report add the loop that walks the trigger mask one bit
 * per pass. The generated handlers share UserVariable1, UserVariable2 and UserVariable4 as
 * registers, so their order of execution matters.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Conditions.LogicalConditions;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions;
using GALVETIX.PrivaZa.Functions.FuncWControlAndValue;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions.PackDataUdVarFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Modules.CanLogModule.Pv1.Enums;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Modules.CanLogModule.Pv1
{
    public class CanLogP1Module : PrivaZaConfigurationModule
    {
        public const string CanLog = "CanLog";
        /// <summary>
        /// Resolves to "CanLog.Timer"; the timer handler is registered under this name.
        /// </summary>
        internal static readonly string TimerHandlerName = CanLog + ".Timer";
        /// <summary>
        /// Name of the global array that holds one 32-bit entry per used value, indexed by
        /// VariableIndex.
        /// </summary>
        internal const string MemValuesArrayName = "CanLogValues";
        /// <summary>
        /// Two 32-bit global variables that hold the trigger mask; the first is read to build the
        /// report and both are zeroed after it.
        /// </summary>
        internal readonly string[] MaskVariables = { "TriggerMaskOffset", "TriggerMaskExOffset" };

        /// <summary>
        /// Static and shared by every module instance: when bit 0 of UserVariable4 is set it moves
        /// UserDataBufOffset on by 4 bytes, stepping over one array entry without packing it.
        /// </summary>
        private static readonly PrivaZaHandler c_skipEmptyHandler = new PrivaZaHandler
        {
            Name = "skipEmptyHandler",
            SwiftConditions =
            {
                GlobalVariableExtensions.ElConHasFlag(TGlobalVariable.UserVariable4, 0x0000_0001)
            },
            SwiftFuns =
            {
                GlobalRwVariableExtensions.ElFunAdd(TGlobalRWVariable.UserDataBufOffset, 4),
            }
        };

        /// <summary>
        /// Has no functions; it executes only when UserVariable1 is non-zero, which makes it usable
        /// as a gate for the calls that follow it.
        /// </summary>
        private static readonly PrivaZaHandler c_greaterZeroHandler = new PrivaZaHandler
        {
            Name = "notNulHandler",
            SwiftConditions =
            {
                GlobalVariableExtensions.ElConNotEqual(TGlobalVariable.UserVariable1, 0),
            }
        };


        /// <summary>
        /// Global variables created by IncludeInternal before they are handed to the configuration.
        /// </summary>
        private readonly List<PrivaZaGlobalVariable> m_memory = new List<PrivaZaGlobalVariable>();
        /// <summary>
        /// Generated handlers from the pack steps and from each value's Add; all of them are copied
        /// into the configuration's handler pool.
        /// </summary>
        internal readonly List<PrivaZaContainer> HandlersPool = new List<PrivaZaContainer>();
        private ushort m_maxDataBufferSize;
        private int m_timerPeriod;
        private bool m_powerSource;
        private bool m_debug;
        private TControl m_reportTransmitControl = TControl.AddToReport;

        /// <summary>
        /// Defaults are no power-pin setup, a buffer size of 255 and a main timer period of 300.
        /// Hooking CollectionChanged here keeps Owner in step with the collection from the start.
        /// </summary>
        public CanLogP1Module()
        {
            this.PowerSource = false;
            this.MaxDataBufferSize = 255;
            this.MainTimerPeriod = 300;
            UsedValues = new ObservableCollection<CanLogValue>();
            this.UsedValues.CollectionChanged += UsedValues_CollectionChanged;
        }

        /// <summary>
        /// Максимальный размер буфера данных для формирования отчета.
        /// </summary>
        [XmlAttribute]
        public ushort MaxDataBufferSize
        {
            get { return this.m_maxDataBufferSize; }
            set
            {
                this.m_maxDataBufferSize = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Период основного таймера.
        /// </summary>
        [XmlAttribute]
        public int MainTimerPeriod
        {
            get { return this.m_timerPeriod; }
            set
            {
                this.m_timerPeriod = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Список используемых переменных
        /// </summary>
        public ObservableCollection<CanLogValue> UsedValues { get; }

        /// <summary>
        /// Выбор источника питания для CAN – интерфейса.
        /// false - «12V_VPP via T34»
        /// true - «5V_rptr_aux via connector J3»
        /// </summary>
        [XmlAttribute]
        public bool PowerSource
        {
            get { return this.m_powerSource; }
            set
            {
                this.m_powerSource = value;
                this.OnPropertyChanged();
            }
        }

        /// <summary>
        /// Если истина, то информация об событии будет отправляться по RCI и по USB.
        /// </summary>
        [XmlAttribute]
        public bool Debug
        {
            get { return this.m_debug; }
            set
            {
                this.m_debug = value;
                this.OnPropertyChanged();
            }
        }

        [XmlIgnore]
        public override string TypeName => CanLog;

        /// <summary>
        /// Every added value gets this module as Owner, and every removed value has Owner cleared.
        /// </summary>
        private void UsedValues_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.NewItems != null && e.NewItems.Count > 0)
            {
                foreach (var item in e.NewItems)
                {
                    ((CanLogValue)item).Owner = this;
                }
            }

            if (e.OldItems != null && e.OldItems.Count > 0)
            {
                foreach (var item in e.OldItems)
                {
                    ((CanLogValue) item).Owner = null;
                }
            }
        }

        internal override PrivaZaConfiguration IncludeInternal(PrivaZaConfiguration config)
        {
            #region :: Validation

            if (config == null)
                throw new ArgumentNullException(nameof(config));

            // With no values, or when every value is set to DoNotSend, nothing is added and null is
            // returned.
            if (UsedValues.Count == 0)
                return null;

            if (UsedValues.All(val => val.Trigger == SendTrigger.DoNotSend))
                return null;

            #endregion

            // ORs together the event types of all values except ExtendedValue; for example types
            // 0x1 and 0x4 give a bitMask of 0x5.
            var bitMask = (from v in UsedValues where v.CanLogEventType != CanLogEventTypes.ExtendedValue 
                select v.CanLogEventType)
                .Aggregate(0u, (current, next) => current | (uint)next);

            foreach (var s in this.MaskVariables)
            {
                this.m_memory.Add(new PrivaZaGlobalVariable()
                {
                    Name = s, VariableType = TPackAlgorithm.BeUInt32
                });
            }

            // One entry per value, so the VariableIndex numbers 0..Count-1 assigned in
            // canlog_parser address it directly.
            PrivaZaGlobalMemoryArray canLogValuesArray = new PrivaZaGlobalMemoryArray()
            {
                Name = MemValuesArrayName,
                VariableType = TPackAlgorithm.BeUInt32,
                Lenth = (ushort)UsedValues.Count
            };
            this.m_memory.Add(canLogValuesArray);

            if (Debug)
                this.m_reportTransmitControl = TControl.AddToReportAndTransmit;

            // A single value with the ByMainTimer flag is enough to add the timer handlers.
            var hasTimer = UsedValues.Any(canLogProp => canLogProp.Trigger.HasFlag(SendTrigger.ByMainTimer));

            // Builds the parser and adds it to the configuration's pool before onDataHandler
            // refers to it.
            var parser = canlog_parser(config, hasTimer);
            // Runs for serial-port data: parse, load the trigger mask into UserVariable1, and stop
            // unless it is non-zero. Then UserVariable4 becomes mask XOR bitMask, the report gets
            // two fixed leading values and the mask as a uintvar, and pack_report loops over the
            // array. Example with mask 0b101 and bitMask 0b111: UserVariable4 is 0b010, so entry 0
            // is packed, entry 1 is skipped by 4 bytes and entry 2 is packed. UserVariable1 is
            // then 0 and the loop ends; both mask variables are cleared at the end.
            var onDataHandler = new PrivaZaHandler
            {
                SwiftConditions =
                {
                    new PrivaZaConditionLogicalDataSource
                    {
                        Source = DataTransport.SerialPort,
                        Operation = PrivaZaConditionBaseLogical.SwiftLogicalConditionID.Equal,
                    },
                },
                SwiftFuns =
                {
                    parser.ElFunExecute(),
                    new PrivaZaExtFuncGetVariable
                        {Variable = this.MaskVariables[0], Register = TGlobalRWVariable.UserVariable1},
                    c_greaterZeroHandler.ElFunExecute(PrerequisiteToContinue.HandlerHasExecuted),
                    //b1. Соберём битовую маску из массива и запишем в UserVariable4

                    GlobalRwVariableExtensions.ElFunSet(TGlobalRWVariable.UserVariable4, TGlobalVariable.UserVariable1),
                    GlobalRwVariableExtensions.ElFunXor(TGlobalRWVariable.UserVariable4, bitMask),
                    new PrivaZaFuncAllocDataBufMaxLen(),

                    new PrivaZaFuncToTxDataStream { Variable = 18u },
                    new PrivaZaFuncToTxDataStream { Variable = 0u },
                    new PrivaZaFuncToTxDataStream { Algorithm= TPackAlgorithm.Uintvar, Variable = TGlobalVariable.UserVariable1},
                    
                    new PrivaZaExtFuncResetStream() {Variable = canLogValuesArray.Name },

                    pack_report(pack_by_mask(canLogValuesArray)).ElFunExecute(PrerequisiteToContinue.WhileHandlerHasExecuted),

                    new PrivaZaFuncResizeDataBuf(),
                    new PrivaZaFuncTraceEvent
                    {
                        Control = this.m_reportTransmitControl, 
                        Event = SwiftEvents.TEvent.VarLenDebugData
                    },

                    new PrivaZaExtFuncSetVariable
                    {
                        Variable = MaskVariables[0],
                        Value = 0,
                    },
                    new PrivaZaExtFuncSetVariable
                    {
                        Variable = MaskVariables[1],
                        Value = 0,
                    }
                }
            };

            // The memory limit is checked before any variable is added; if this module's variables
            // plus what the configuration already uses exceed 1024, null is returned.
            if (m_memory.Sum(m=>m.GetValueSize())+config.GlobalVariables.UsedMemorySize>1024)
                return null;

            foreach (var var in this.m_memory)
                config.GlobalVariables.Add(var);

            if (hasTimer)
            {
                // Its condition compares UserVariable1 with itself, so it always holds.
                var timerHandler = new PrivaZaHandler()
                {
                    Name = TimerHandlerName,
                    SwiftConditions =
                    {
                        GlobalVariableExtensions.ElConEqual(TGlobalVariable.UserVariable1,
                            TGlobalVariable.UserVariable1)
                    },
                };
                config.SwiftHandlersPool.Add(timerHandler);

                // Starts the main timer only when it is not already running, with MainTimerPeriod
                // multiplied by 1000 (300 becomes 300000).
                var restartTimerHandler = new PrivaZaHandler()
                {
                    Name = "restartTimerHandler",
                    SwiftConditions = { timerHandler.ElConNotStarted() },
                    SwiftFuns = { timerHandler.ElFunStart((uint)(this.MainTimerPeriod * 1000)) },
                };
                config.SwiftHandlersPool.Add(restartTimerHandler);

                // Added last, so the restart follows the report and the clearing of the mask
                // variables.
                onDataHandler.SwiftFuns.Add(restartTimerHandler.ElFunExecute());
            }

            // The shared handlers that the generated ones call by name or reference must be in the
            // pool too.
            config.SwiftHandlersPool.Add(CanLogValue.ComparerHandler);
            config.SwiftHandlersPool.Add(CanLogValue.CheckValueHandler);
            config.SwiftHandlersPool.Add(c_greaterZeroHandler);
            config.SwiftHandlersPool.Add(c_skipEmptyHandler);

            // Brings in every handler collected from pack_by_mask, pack_report and the values' Add
            // calls.
            foreach (var genHandlers in this.HandlersPool)
                config.SwiftHandlersPool.Add(genHandlers);
            config.SwiftReceivedDataHandlers.Add(onDataHandler);

            if (this.m_powerSource)
            {
                this.power_source_control(config);
            }
            

            return config;
        }

        /// <summary>
        /// Runs while bit 0 of UserVariable1 is set. It reads the next array entry from the user
        /// data stream into UserVariable2 using the array's BeUInt32 layout and writes it to the
        /// report as a uintvar.
        /// </summary>
        private PrivaZaHandler pack_by_mask(PrivaZaGlobalMemoryArray canLogValuesArray)
        {
            var handler = new PrivaZaHandler()
            {
                Name = "packByMaskHandler",
                SwiftConditions = 
                {
                    GlobalVariableExtensions.ElConHasFlag(TGlobalVariable.UserVariable1, 0x01),
                },
                SwiftFuns =
                {
                    new PrivaZaFuncValueFromUserDataStream
                    {
                        Variable = TGlobalVariable.UserVariable2,
                        Algorithm = canLogValuesArray.VariableType,
                    },
                    new PrivaZaFuncToTxDataStream
                    {
                        Variable = TGlobalVariable.UserVariable2, 
                        Algorithm = TPackAlgorithm.Uintvar
                    },
                }
            };
            this.HandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// Each pass handles one mask bit and is repeated by the caller while it executes. It first
        /// skips the entry if its UserVariable4 bit is set, then packs it if its UserVariable1 bit
        /// is set, then halves both registers to move to the next bit. It stops running once
        /// UserVariable1 reaches 0, so entries above the highest triggered bit are not read.
        /// </summary>
        private PrivaZaHandler pack_report(PrivaZaHandler packByMaskHandler)
        {
            var handler = new PrivaZaHandler()
            {
                Name = "packReportHandler",
                SwiftConditions =
                {
                    GlobalVariableExtensions.ElConGreater(TGlobalVariable.UserVariable1, 0),
                },
                SwiftFuns =
                {
                    c_skipEmptyHandler.ElFunExecute(),
                    packByMaskHandler.ElFunExecute(),

                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable1, 2),
                    GlobalRwVariableExtensions.ElFunDiv(TGlobalRWVariable.UserVariable4, 2),
                }
            };
            this.HandlersPool.Add(handler);
            return handler;
        }

        /// <summary>
        /// Sorts a copy of the values with their default comparison, so the order of UsedValues
        /// itself is left alone; CanLogValue has to be comparable or Sort throws.
        /// </summary>
        private PrivaZaHandler canlog_parser(PrivaZaConfiguration config, bool useMainTimer)
        {
            var orderedValues = UsedValues.ToList();
            orderedValues.Sort();
            ushort value_index = 0;
            var parser = new PrivaZaHandler()
            {
                Name = TypeName+".Parser"
            };
            config.SwiftHandlersPool.Add(parser);

            // TimerCheckHandler is needed only when some value is sent by the main timer.
            if(useMainTimer)
                config.SwiftHandlersPool.Add(CanLogValue.TimerCheckHandler);

            foreach (CanLogValue canLogProp in orderedValues)
            {
                // Each value's array slot is its position in sorted order, starting at 0.
                canLogProp.VariableIndex = value_index++;
                canLogProp.Add(parser, HandlersPool);
            }
            return parser;
        }

        private void power_source_control(PrivaZaConfiguration configuration)
        {
            //Setup power for 5V_rptr_aux ( pout16 for select )
            configuration.SwiftStartHandlers.Add(new PrivaZaFuncSetOutputPins()
            {
                Control = TOutputPinsControl.SetOutputPins,
                Pins = { SwiftOutputPins.Pout16 }
            });
        }
    }
}
