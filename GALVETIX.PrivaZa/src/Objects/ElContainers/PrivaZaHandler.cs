/*
 * Groups an ordered list of conditions and an ordered list of functions into one handler that can
 * be validated and rendered to bytes. Both collections are owned by the handler. Any change in
 * them is reported as a container change, and items added to them get this handler as parent. The
 * handler needs a valid, unique name only while it sits in a handler pool collection. It renders
 * either as a standalone message with a CRC (ToExecute) or as a length-prefixed block in a larger
 * stream (Render). The fluent methods build conditions and functions that refer to the handler by
 * its current name.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Conditions;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Objects.CustomDataStructures;
using GALVETIX.PrivaZa.Objects.CustomDataStructures.EventCollections;
using GALVETIX.PrivaZa.Objects.Validation;
using GALVETIX.PrivaZa.Properties;
using GALVETIX.PrivaZa.Objects.EventArgs;
using GALVETIX.Swift.Backbone;

namespace GALVETIX.PrivaZa.Objects.ElContainers
{
    [XmlType(TypeName = "Handler")]
    public class PrivaZaHandler : PrivaZaContainer, IPrivaZaReferencedObject
    {
        [XmlElement(ElementName = "Condition")]
        public InnerObservableCollection<PrivaZaCondition> SwiftConditions { get; private set; }
        [XmlElement(ElementName = "Function")]
        public InnerObservableCollection<PrivaZaFunction> SwiftFuns { get; private set; }

        internal int ReferenceCount; 
        
        #region Constructor

        /// <summary>
        /// Subscribing here means items added at any later point get this handler as their parent.
        /// </summary>
        public PrivaZaHandler()
        {
            SwiftConditions = new InnerObservableCollection<PrivaZaCondition>(this);
            SwiftFuns = new InnerObservableCollection<PrivaZaFunction>(this);
            SwiftConditions.CollectionChanged += innerObservableCollection_CollectionChanged;
            SwiftFuns.CollectionChanged += innerObservableCollection_CollectionChanged;
        }

        #endregion

        #region Internal Code 

        /// <summary>
        /// The handler counts as named, and so must have a valid unique name, only while its parent
        /// is a handler pool collection. Handlers held anywhere else pass name validation.
        /// </summary>
        public override bool IsNamedObject {get{ return GetParent() is PrivaZaHandlersPoolCollection;}}
        public bool IsEmpty { get { return SwiftConditions.Count == 0 && SwiftFuns.Count == 0; } }

        public override ValidationObjectInfo Validate()
        {
            var handlerValidationInfo = base.Validate();
            // An empty handler gets one Invalid entry for each collection, so both lists show the
            // missing item. The nested item validations still run afterwards.
            if (IsEmpty)
            {
                handlerValidationInfo.NestedValidation(new ValidationPropertyInfo("SwiftConditions", ValidationResults.Invalid, Resources.Validation_ItemRequired));
                handlerValidationInfo.NestedValidation(new ValidationPropertyInfo("SwiftFuns", ValidationResults.Invalid, Resources.Validation_ItemRequired));
            }
            foreach (var item in SwiftConditions)
            {
                handlerValidationInfo.NestedValidation(item.Validate());
            }
            foreach (var item in SwiftFuns)
            {
                handlerValidationInfo.NestedValidation(item.Validate());
            }
            return handlerValidationInfo;
        }

        /// <summary>
        /// Each condition is told whether it is the last one, so with 3 conditions the flags are
        /// false, false, true. With no conditions, a single zero byte stands in for the condition
        /// list. Functions follow in order, and this method writes no count or separator between
        /// them.
        /// </summary>
        protected void RenderParameters(Stream stream)
        {
            if (SwiftConditions.Count > 0)
            {
                for (var i = 0; i < SwiftConditions.Count; i++)
                    SwiftConditions[i].RenderParameters(stream, i==(SwiftConditions.Count-1));
            }
            else  
            {
                
                stream.WriteByte(0x00);
            }
            foreach (var swiftFun in SwiftFuns)
            {
                swiftFun.RenderParameters(stream);
            }
        }
        
        /// <summary>
        /// Builds a standalone message: a four-byte header, then the parameter block. Header bytes
        /// 1 and 2 start as zero and are overwritten with a CRC-16, written little-endian and
        /// computed over everything from offset 3 to the end, which includes the last header byte.
        /// </summary>
        public byte[] ToExecute()
        {
            using (var ms = new MemoryStream())
            {
                ms.WriteByte(112);
                ms.WriteByte(0);
                ms.WriteByte(0);
                ms.WriteByte(19);
                RenderParameters(ms);
                // The CRC is computed on the finished array and patched into bytes that were
                // already written, so the whole message must be in memory first.
                var array = ms.ToArray();
                var crc = SwiftFormatter.calc_crc16(array, 3, array.Length - 3);
                SwiftFormatter.WriteLeUInt16(array, 1, (ushort) crc);
                return array;
            }
        }

        /// <summary>
        /// Records where the handler starts in the output stream, so the stream must support
        /// reading Position. The parameter block is built in a separate stream first because its
        /// length must be written, as a variable-length unsigned value, before the block itself.
        /// </summary>
        internal override void Render(Stream stream)
        {
            m_offset = (int) stream.Position;
            var ms = new MemoryStream();
            RenderParameters(ms);
            var arrEl = ms.ToArray();
            SwiftFormatter.PackU32var(stream, (uint) (arrEl.Length));
            stream.Write(arrEl, 0, arrEl.Length);
        }
        
        /// <summary>
        /// Every collection change is reported as a container change. Only Add actions set parents,
        /// and removed items keep whatever parent link they had.
        /// </summary>
        void innerObservableCollection_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            OnPrivaZaContainerChanged(new PrivaZaContainerChangedEventArgs(e));
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                if (e.NewItems == null) return;
                foreach (var iel in e.NewItems)
                {
                    if (iel is IElChild)
                        (iel as IElChild).SetParent(this);
                }
            }
        }
        ~PrivaZaHandler()
        {
            SwiftConditions.CollectionChanged -= innerObservableCollection_CollectionChanged;
            SwiftFuns.CollectionChanged -= innerObservableCollection_CollectionChanged;
        }

        #endregion 
        #region Fluent interface

        /// <summary>
        /// Each builder below copies Name at call time. Renaming the handler afterwards does not
        /// update objects already built, and the pool resolves them by that stored name.
        /// </summary>
        public PrivaZaConditionResultOfTheHandler ElConExecuted()
        {
            return new PrivaZaConditionResultOfTheHandler()
            {
                HandlerName = Name,
                Result = HandlerResult.HandlerHasExecuted,
            };
        }

        public PrivaZaConditionResultOfTheHandler ElConNotExecuted()
        {
            return new PrivaZaConditionResultOfTheHandler()
            {
                HandlerName = Name,
                Result = HandlerResult.HandlerHasNotExecuted,
            };
        }

        public PrivaZaFuncExecuteHandlerFromPool ElFunExecute(PrerequisiteToContinue prerequisiteToContinue = PrerequisiteToContinue.Any)
        {
            return new PrivaZaFuncExecuteHandlerFromPool()
            {
                HandlerName = Name,
                ContinueIf = prerequisiteToContinue,
            };
        }

        public PrivaZaConditionResultOfTheHandler ElConResult(HandlerResult resilt = HandlerResult.Any)
        {
            return new PrivaZaConditionResultOfTheHandler()
            {
                HandlerName = Name,
                Result = resilt,
            };
        }

        public PrivaZaConditionStateOfTheDeferredHandler ElConStarted()
        {
            return new PrivaZaConditionStateOfTheDeferredHandler()
            {
                HandlerName = Name,
                Result = PrivaZaConditionStateOfTheDeferredHandler.HandlerState.HandlerHasStarted,
            };
        }

        public PrivaZaConditionStateOfTheDeferredHandler ElConNotStarted()
        {
            return new PrivaZaConditionStateOfTheDeferredHandler()
            {
                HandlerName = Name,
                Result = PrivaZaConditionStateOfTheDeferredHandler.HandlerState.HandlerHasNotStarted,
            };
        }

        /// <summary>
        /// timer becomes the builder's MilisecondsDelay. ElFunRestart below differs only in the
        /// function type it produces.
        /// </summary>
        public PrivaZaFuncDefferedExecuteHandlerFromPool ElFunStart(uint timer)
        {
            return new PrivaZaFuncDefferedExecuteHandlerFromPool()
            {
                HandlerName = Name,
                MilisecondsDelay = timer
            };
        }

        public PrivaZaFuncOverridingDefferedExecutionHandlerFromPool ElFunRestart(uint timer)
        {
            return new PrivaZaFuncOverridingDefferedExecutionHandlerFromPool()
            {
                HandlerName = Name,
                MilisecondsDelay = timer
            };
        }

        public PrivaZaFuncCancelingDefferedExecutionHandlerFromPool ElFunStop()
        {
            return new PrivaZaFuncCancelingDefferedExecutionHandlerFromPool()
            {
                HandlerName = Name,
            };
        }

        #endregion
    }

}
