/*
 * Collects RTP and RTCP packets from a set of registered participants and republishes them as its
 * own events. Add subscribes the receiver to a participant's receive events and stores it in the
 * list. Each arriving packet then goes through OnParticipantRtpReceive or
 * OnParticipantRtcpReceive, which update the shared statistics and pass the packet, with the
 * sender cast to IRTPParticipant, to any subscribed handlers. Remove unsubscribes and drops a
 * participant by SSRC. The participant list, the statistics and event raising are guarded by a
 * monitor on the receiver instance, while event subscription uses a lock-free compare-and-swap
 * loop.
 */
using System;
using System.Net;
using System.Threading;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    public class RTPReceiver
    {
        /// <summary>
        /// 參與者
        /// </summary>
        private List<IRTPParticipant> participants;

        /// <summary>
        /// Identity of this receiver, given a new Guid in the constructor and reassignable only
        /// inside the assembly through UId.
        /// </summary>
        private Guid uid;

        /// <summary>
        /// Backing delegate for OnRtpPacketReceived; it is null while no handler is attached, which
        /// is why the raising code checks it first.
        /// </summary>
        private RtpReceiverRtpPacketHandler rtpPacketReceived;

        private RtpReceiverRtcpPacketHandler rtcpPacketReceived;

        /// <summary>
        /// Counters changed only by the two participant callbacks, each time while holding the
        /// monitor on this instance.
        /// </summary>
        private RTPReceiverStatistics statistics;

        public Guid UId
        {
            get { return uid; }
            internal set { uid = value; }
        }

        // Fires OnRtpPacketReceived event

        /// <summary>
        /// OnRtpPacketReceived事件，當從參與者那邊得到RTP封包時，觸發該事件。
        /// </summary>
        public event RtpReceiverRtpPacketHandler OnRtpPacketReceived
        {
            add
            {
                // Retry loop: take a snapshot of the current delegate, build the combined one, and
                // store it only if the field still holds the snapshot. If another thread changed
                // it meanwhile, CompareExchange returns that newer value, the comparison fails,
                // and the loop starts again from it. Combining with a null field yields just
                // value.
                object comparand,
                       oldHandler,
                        newHandler;
                do
                {
                    comparand = rtpPacketReceived;
                    oldHandler = comparand;
                    newHandler = (RtpReceiverRtpPacketHandler)Delegate.Combine((RtpReceiverRtpPacketHandler)oldHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref rtpPacketReceived, newHandler as RtpReceiverRtpPacketHandler, (RtpReceiverRtpPacketHandler)oldHandler)
                       != comparand);
            }
            remove
            {
                // Same compare-and-swap loop as add but using Remove; removing a handler that is
                // not attached leaves the delegate unchanged, and removing the last one sets the
                // field back to null.
                object comparand,
                       oldHandler,
                        newHandler;
                do
                {
                    comparand = rtpPacketReceived;
                    oldHandler = comparand;
                    newHandler = (RtpReceiverRtpPacketHandler)Delegate.Remove((RtpReceiverRtpPacketHandler)oldHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref rtpPacketReceived, newHandler as RtpReceiverRtpPacketHandler, (RtpReceiverRtpPacketHandler)oldHandler)
                       != comparand);
            }
        }

        /// <summary>
        /// RTCP counterpart of OnRtpPacketReceived, raised for each compound packet a participant
        /// reports, with the same lock-free add and remove.
        /// </summary>
        public event RtpReceiverRtcpPacketHandler OnRtcpPacketReceived
        {
            add
            {
                object comparand,
                       oldHandler,
                        newHandler;
                do
                {
                    comparand = rtcpPacketReceived;
                    oldHandler = comparand;
                    newHandler = (RtpReceiverRtcpPacketHandler)Delegate.Combine((RtpReceiverRtcpPacketHandler)oldHandler, value);
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref rtcpPacketReceived, newHandler as RtpReceiverRtcpPacketHandler, oldHandler as RtpReceiverRtcpPacketHandler)
                        != comparand);
            }
            remove
            {
                object comparand,
                       oldHandler,
                        newHandler;
                do
                {
                    comparand = rtcpPacketReceived;
                    oldHandler = comparand;
                    newHandler = (RtpReceiverRtcpPacketHandler)(Delegate.Remove((RtpReceiverRtcpPacketHandler)oldHandler, value as RtpReceiverRtcpPacketHandler));
                }
                while ((object)System.Threading.Interlocked.CompareExchange(ref rtcpPacketReceived, newHandler as RtpReceiverRtcpPacketHandler, oldHandler as RtpReceiverRtcpPacketHandler)
                       != comparand);
            }
        }
        /// <summary>
        /// 建構子
        /// </summary>
        public RTPReceiver()
        {
            participants = new List<IRTPParticipant>(); //Create new list of participants
            statistics = new RTPReceiverStatistics(); //Create statistics object
            UId = Guid.NewGuid();
        }

        /// <summary>
        /// 在RTPReceiver裡面增添參與者
        /// </summary>
        /// <param name="participant">新增的參與者</param>
        public void Add(IRTPParticipant participant)
        {
            bool tlock = false;
            try
            {
                // tlock becomes true only once the monitor is acquired, so the finally block
                // releases it only when it is actually held.
                System.Threading.Monitor.Enter(this, ref tlock);
                // Adding the same participant twice stores it twice and subscribes twice, so each
                // of its packets would be forwarded twice.
                participant.OnRtpReceive += OnParticipantRtpReceive;
                participant.OnRtcpReceive += this.OnParticipantRtcpReceive;
                participants.Add(participant);
            }
            finally
            {
                if (tlock == true)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        private void OnParticipantRtcpReceive(object sender, RTCPCompoundPacket packet, System.ArraySegment<byte> receivedBytes, EndPoint endpoint)
        {
            bool tlock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tlock);
                // Counts the length of the received byte segment rather than anything taken from
                // the parsed packet.
                statistics.RtcpBytesReceived += receivedBytes.Count;
                statistics.RtcpPacketReceived++;
                // Handlers run while the monitor on this receiver is held, so Add, Remove and the
                // other callback wait until they return.
                if (rtcpPacketReceived != null)
                {
                    // If the raising object is not an IRTPParticipant, the handler receives null
                    // as the participant.
                    rtcpPacketReceived(this, sender as IRTPParticipant, packet, receivedBytes, endpoint);
                }
            }
            finally
            {
                if (tlock == true)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        private void OnParticipantRtpReceive(object sender, RTPPacket packet, System.ArraySegment<byte> receivedBytes, EndPoint endpoint)
        {
            bool tlock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tlock);
                statistics.RtpBytesReceived += receivedBytes.Count;
                statistics.RtpPacketReceived++;
                if (rtpPacketReceived != null)
                {
                    rtpPacketReceived(this, sender as IRTPParticipant, packet, receivedBytes, endpoint);
                }
            }
            finally
            {
                if (tlock == true)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }
        /// <summary>
        /// 移除參與者
        /// </summary>
        /// <param name="participant">要移除的參與者</param>
        public bool Remove(IRTPParticipant participant)
        {
            if (participant == null) { return false; }
            // Matches by SSRC rather than by reference, so a different participant object with
            // that SSRC may be the one removed.
            return Remove(participant.SSRC);
        }

        /// <summary>
        /// 根據SSRC值內找特定的參與者，如果該參與者存在則移除
        /// </summary>
        /// <param name="SSRC">要移除的參與者的SSRC值</param>
        /// <returns>True表示有成功移除，反之False則無異狀</returns>
        public bool Remove(uint SSRC)
        {
            //If a participant was found with the same SSRC as the one passed in, remove it fromthe participants list
            //Ensure no thread is iterating the list
            bool tlock = false;
            try
            {
                System.Threading.Monitor.Enter(this, ref tlock);
                // Linear search; only the first participant with the given SSRC is removed.
                foreach (IRTPParticipant participant in participants)
                {
                    //Cannot change an ienumerable while iterating it
                    if (participant.SSRC == SSRC)
                    {
                        //Unwire event
                        participant.OnRtcpReceive -= OnParticipantRtcpReceive;
                        participant.OnRtpReceive -= OnParticipantRtpReceive;

                        //Remove list
                        participants.Remove(participant);
                        // Returning straight after List.Remove means the enumerator never advances
                        // over the changed list; the finally block still releases the monitor.
                        return true; //Stop iterating
                    }
                }
            }
            finally
            {
                if (tlock == true)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            // Reached when no participant has the SSRC, including when the list is empty.
            return false;
        }
    }
}
