/*
 * Collects a transmit-buffer program as an ordered list of PrivaZaFunction steps and copies it
 * into a PrivaZaHandler. Each constructor queues one allocation step first. Write and WriteStream
 * then queue copy or pack steps, and Resize queues a length change. Render appends the list to
 * handler.SwiftFuns in queue order, and TraceEvent and SendSerial render first and then add one
 * final trace or send step. The static ElFun and SendTo methods build single steps without a
 * buffer instance.
 */
using System;
using System.Collections.Generic;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Enums.GlobalVariable;
using GALVETIX.PrivaZa.Extentions.UserDataManagement;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions;
using GALVETIX.PrivaZa.Functions.DataArrayFunctions.SwiftExFunctionsW.ByteArrayToTxDataBufFunctions;
using GALVETIX.PrivaZa.Functions.PackDataFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions;
using GALVETIX.PrivaZa.Functions.SendDataFunctions.SendEventFunctions;
using GALVETIX.PrivaZa.Functions.TreceEventFunctions;
using GALVETIX.PrivaZa.Objects;
using GALVETIX.PrivaZa.Objects.ElContainers;

namespace GALVETIX.PrivaZa.Extensions
{

    internal class PrivaZaTxBuffer : IDisposable
    {
        /// <summary>
        /// Holds the steps in queue order. The first entry is always the allocation added by
        /// whichever constructor ran, until Dispose clears the list.
        /// </summary>
        private readonly List<PrivaZaFunction> m_sequence = new List<PrivaZaFunction>();


        /// <summary>
        /// Without a size, allocation uses PrivaZaFuncAllocDataBufMaxLen instead of a given length.
        /// </summary>
        internal PrivaZaTxBuffer()
        {
            m_sequence.Add(new PrivaZaFuncAllocDataBufMaxLen());
        }

        internal PrivaZaTxBuffer(ushort bufferSize)
        {
            m_sequence.Add(new PrivaZaFuncAllocDataBuf { BufLenght = bufferSize });
        }

        /// <summary>
        /// The data copy is queued as a stream write right after the allocation, so rendering
        /// places it straight after the allocate step.
        /// </summary>
        internal PrivaZaTxBuffer(byte[] data, ushort bufferSize)
        {
            m_sequence.Add(new PrivaZaFuncAllocDataBuf { BufLenght = bufferSize });
            WriteStream(data);
        }

        /// <summary>
        /// Write places bytes at a fixed TxBufOffset via PrivaZaFuncCopyByteArrayToTxDataBuf, while
        /// WriteStream queues PrivaZaFuncCopyByteArrayToTxStream with no offset. Successive calls
        /// on one buffer keep their order.
        /// </summary>
        internal void Write(byte[] data, ushort offset)
        {
            m_sequence.Add(new PrivaZaFuncCopyByteArrayToTxDataBuf { Data = data, TxBufOffset = offset });
        }

        internal void WriteStream(byte[] data)
        {
            m_sequence.Add(new PrivaZaFuncCopyByteArrayToTxStream { Data = data });
        }

        internal PrivaZaTxBuffer(PrivaZaParam bufferSize)
        {
            m_sequence.Add(new PrivaZaFuncAllocDataBuf { BufLenght = bufferSize });
        }

        internal void Resize(PrivaZaParam length)
        {
            m_sequence.Add(new PrivaZaFuncResizeDataBuf { NewDataLenght = length });
        }

        /// <summary>
        /// With no length given, NewDataLenght is TGlobalRWVariable.PktBuffLength, so the new
        /// length comes from that variable rather than from a constant.
        /// </summary>
        internal void Resize()
        {
            m_sequence.Add(new PrivaZaFuncResizeDataBuf { NewDataLenght = TGlobalRWVariable.PktBuffLength });
        }

        internal void Write(PrivaZaParam value, TPackAlgorithm size, PrivaZaParam offset)
        {
            m_sequence.Add(new PrivaZaFuncToTxData { Variable = value, Algorithm = size, Offset = offset });
        }

        /// <summary>
        /// Takes the pack algorithm from value.VariableType, so the caller need not pass one; the
        /// overload above lets the caller choose it.
        /// </summary>
        internal void Write(PrivaZaGlobalVariable value, PrivaZaParam offset)
        {
            m_sequence.Add(new PrivaZaFuncToTxData { Variable = value, Algorithm = value.VariableType, Offset = offset });
        }

        internal void WriteStream(PrivaZaParam value, TPackAlgorithm size)
        {
            m_sequence.Add(new PrivaZaFuncToTxDataStream { Variable = value, Algorithm = size });
        }

        /// <summary>
        /// The byte is converted to PrivaZaParam and always packed with TPackAlgorithm.Byte.
        /// </summary>
        internal void WriteStream(byte value)
        {
            m_sequence.Add(new PrivaZaFuncToTxDataStream { Variable = value, Algorithm = TPackAlgorithm.Byte });
        }

        internal void WriteStream(PrivaZaGlobalVariable value)
        {
            m_sequence.Add(new PrivaZaFuncToTxDataStream { Variable = value, Algorithm = value.VariableType });
        }


        /// <summary>
        /// Adds the queued functions to handler.SwiftFuns without clearing the list, so a second
        /// Render, TraceEvent or SendSerial appends the same function objects again.
        /// </summary>
        internal void Render(PrivaZaHandler handler)
        {

            foreach (var currFunction in m_sequence)
            {
                handler.SwiftFuns.Add(currFunction);
            }
        }

        /// <summary>
        /// Render runs first so that the trace step follows every buffer step. The trace uses event
        /// VarLenDebugData at the given priority.
        /// </summary>
        internal void TraceEvent(PrivaZaHandler handler, TControl priority)
        {
            Render(handler);
            handler.SwiftFuns.Add(new PrivaZaFuncTraceEvent { Control = priority, Event = SwiftEvents.TEvent.VarLenDebugData });
        }



        /// <summary>
        /// Same order as TraceEvent, with a serial send step last; the port defaults to UART.
        /// </summary>
        public void SendSerial(PrivaZaHandler handler, PrivaZaFuncSendSerialData.SerialPortId port = PrivaZaFuncSendSerialData.SerialPortId.UART)
        {
            Render(handler);
            handler.SwiftFuns.Add(new PrivaZaFuncSendSerialData { PortId = port });
        }
        /// <summary>
        /// Only clears the queued list; functions already rendered into a handler stay there.
        /// </summary>
        public void Dispose()
        {
            m_sequence.Clear();
        }


        internal static PrivaZaFuncAllocDataBuf ElFunAllocate(PrivaZaParam bufferSize)
        {
            return new PrivaZaFuncAllocDataBuf
            {
                BufLenght = bufferSize
            };
        }

        internal static PrivaZaFuncToTxDataStream ElFunWriteStream(PrivaZaParam value, TPackAlgorithm size)
        {
            return new PrivaZaFuncToTxDataStream
            {
                Variable = value,
                Algorithm = size
            };
        }


        internal static PrivaZaFuncToTxDataStream ElFunWriteStream(PrivaZaGlobalVariable value)
        {
            return new PrivaZaFuncToTxDataStream
            {
                Variable = value,
                Algorithm = value.VariableType
            };
        }

        /// <summary>
        /// Copies the whole array: GlobalMemoryOffset is the array's Address and Length is its
        /// Lenth, both cast to uint. TxBufOffset is left unset here, while ElFunWrite sets it.
        /// </summary>
        internal static PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf ElFunWriteStream(PrivaZaGlobalMemoryArray array)
        {
            return new PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf
            {
                GlobalMemoryOffset = (uint)array.Address,
                Length = (uint)array.Lenth,
            };
        }

        internal static PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf ElFunWrite(PrivaZaGlobalMemoryArray array, uint iTxBufOffset)
        {
            return new PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf
            {
                TxBufOffset = iTxBufOffset,
                GlobalMemoryOffset = (uint)array.Address,
                Length = (uint)array.Lenth,
            };
        }


        /// <summary>
        /// Copies part of the array, starting at Address plus globalMemoryOffset. For example,
        /// Address 100, globalMemoryOffset 8 and length 4 give GlobalMemoryOffset 108 and Length 4.
        /// </summary>
        internal static PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf ElFunWriteStream(PrivaZaGlobalMemoryArray array, uint globalMemoryOffset, uint length)
        {
            return new PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf
            {
                GlobalMemoryOffset = (uint)array.Address + globalMemoryOffset,
                Length = length,
            };
        }

        internal static PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf ElFunWrite(PrivaZaGlobalMemoryArray array, uint globalMemoryOffset, uint length, uint iTxBufOffset)
        {
            return new PrivaZaFuncCopyGlobalMemoryArrayToTxDataBuf
            {
                TxBufOffset = iTxBufOffset,
                GlobalMemoryOffset = (uint)array.Address + globalMemoryOffset,
                Length = length,
            };
        }


        internal static PrivaZaFuncTraceEvent TraceEvent(TControl priority)
        {
            return new PrivaZaFuncTraceEvent
            {
                Control = priority,
                Event = SwiftEvents.TEvent.VarLenDebugData,
            };
        }

        /// <summary>
        /// Sends event VarLenDebugData with CAI, Port and RadioID all set to zero.
        /// </summary>
        internal static PrivaZaFuncSendEventToRadio SendWEventToServer()
        {
            return new PrivaZaFuncSendEventToRadio
            {
                Event = SwiftEvents.TEventID.VarLenDebugData,
                CAI = 0u,
                Port = 0u,
                RadioID = 0u,
            };
        }

        /// <summary>
        /// SendToUdp and SendToTcp differ only in Protocol, RawData or TcpRawData; the IP string
        /// and port are stored as given.
        /// </summary>
        internal static PrivaZaFuncSendTxBufToNetwork SendToUdp(string ip, ushort port)
        {
            return new PrivaZaFuncSendTxBufToNetwork
            {
                IP = ip,
                Port = port,
                Protocol = PrivaZaFuncSendToNetwork.TDataProtocol.RawData
            };
        }

        internal static PrivaZaFuncSendTxBufToNetwork SendToTcp(string ip, ushort port)
        {
            return new PrivaZaFuncSendTxBufToNetwork
            {
                IP = ip,
                Port = port,
                Protocol = PrivaZaFuncSendToNetwork.TDataProtocol.TcpRawData
            };
        }

        /// <summary>
        /// The three serial helpers differ only in PortId.
        /// </summary>
        internal static PrivaZaFuncSendSerialData SendToUart()
        {
            return new PrivaZaFuncSendSerialData { PortId = PrivaZaFuncSendSerialData.SerialPortId.UART};
        }

        internal static PrivaZaFuncSendSerialData SendToRs232()
        {
            return new PrivaZaFuncSendSerialData { PortId = PrivaZaFuncSendSerialData.SerialPortId.RS232 };
        }

        internal static PrivaZaFuncSendSerialData SendToRs485()
        {
            return new PrivaZaFuncSendSerialData { PortId = PrivaZaFuncSendSerialData.SerialPortId.RS485 };
        }
    }

}
