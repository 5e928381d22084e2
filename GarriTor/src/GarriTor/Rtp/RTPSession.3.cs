/*
 * Groups RTP senders and receivers into one session: outgoing packets go out through every
 * registered sender, and each added receiver's RTP and RTCP events are passed on through the
 * session's own events after the shared Statistics are updated. Add, Remove, the receive handlers
 * and Send(RTPPacket) all take the monitor on the session instance, so list changes, counter
 * updates and sending do not interleave. Receivers must be added through Add to have their events
 * wired, and Remove unwires them. Send(RTPFrame) drains a frame packet by packet into
 * Send(RTPPacket).
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace GarriTor.Rtp
{
    public class RTPSession
    {
        #region Properties
        public event RtpSessionRtcpPacketHandler OnRtcpPacketReceived;
        public event RtpSessionRtpPacketHandler OnRtpPacketReceived;

        private readonly List<RTPSender> _RTPSenders;
        private readonly List<RTPReceiver> _RTPReceivers;

        #endregion

        #region Statistics

        /// <summary>
        /// Running totals, updated under the session lock by the receive handlers and
        /// Send(RTPPacket); as a public field it can also be read or replaced by callers directly.
        /// </summary>
        public RTPSessionStatistics Statistics;

        #endregion

        public RTPSession()
        {
            _RTPSenders = new List<RTPSender>();
            _RTPReceivers = new List<RTPReceiver>();
            Statistics = new RTPSessionStatistics();
        }

        /// <summary>
        /// Appends without a duplicate check, so adding the same sender twice makes Send pass each
        /// packet to it twice; null is ignored.
        /// </summary>
        public void Add(RTPSender sender)
        {
            if (sender == null) return;
            var lockTaken = false;

            try
            {
                Monitor.Enter(this, ref lockTaken);

                _RTPSenders.Add(sender);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Matches by UId rather than by reference and removes only the first match; removing
        /// inside the foreach works only because the method returns at once, before the enumerator
        /// advances again.
        /// </summary>
        public bool Remove(RTPSender sender)
        {
            if (sender == null) return false;

            var b = false;

            try
            {
                Monitor.Enter(this, ref b);

                foreach (var senderCurrent in _RTPSenders)
                {
                    if (senderCurrent.UId != sender.UId) continue;

                    _RTPSenders.Remove(senderCurrent);

                    return true;
                }
            }
            finally
            {
                if (b)
                    Monitor.Exit(this);
            }

            return false;
        }

        /// <summary>
        /// Subscribes the session's handlers, so from then on this receiver's packets count toward
        /// Statistics and reach the session events.
        /// </summary>
        public void Add(RTPReceiver receiver)
        {
            if (receiver == null) return;

            var lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);

                receiver.OnRtpPacketReceived += OnRtpPacketReceive;
                receiver.OnRtcpPacketReceived += OnRtcpPacketReceive;
                _RTPReceivers.Add(receiver);
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Unsubscribes the handlers from the listed instance with the same UId, which may be a
        /// different object from the argument.
        /// </summary>
        public bool Remove(RTPReceiver receiver)
        {
            if (receiver == null) return false;
            var lockTaken = false;

            try
            {
                Monitor.Enter(this, ref lockTaken);

                foreach (var receiverCurrent in _RTPReceivers)
                {
                    if (receiverCurrent.UId != receiver.UId) continue;

                    receiverCurrent.OnRtpPacketReceived -= OnRtpPacketReceive;
                    receiverCurrent.OnRtcpPacketReceived -= OnRtcpPacketReceive;
                    _RTPReceivers.Remove(receiverCurrent);

                    return true;
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }

            return false;
        }

        /// <summary>
        /// Runs on whatever thread the receiver raises its event on; the OnRtpPacketReceived
        /// subscriber is called while the session lock is held, so a slow handler holds up Send,
        /// Add and Remove. The byte count is the whole received buffer segment.
        /// </summary>
        private void OnRtpPacketReceive(object sender, IRTPParticipant participant, RTPPacket packet, ArraySegment<byte> buffer, EndPoint remoteEndPoint)
        {
            var lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);

                Statistics.RtpBytesReceived += buffer.Count;
                Statistics.RtpPacketReceived += 1;

                if (OnRtpPacketReceived != null)
                    OnRtpPacketReceived(this, sender as RTPReceiver, participant, packet, buffer, remoteEndPoint);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Mirrors the RTP path for RTCP, counting each compound packet as one packet.
        /// </summary>
        private void OnRtcpPacketReceive(object sender, IRTPParticipant participant, RTCPCompoundPacket packet, ArraySegment<byte> buffer, EndPoint remoteEndPoint)
        {
            var lockTaken = false;
            try
            {
                Monitor.Enter(this, ref lockTaken);

                Statistics.RtcpBytesReceived += buffer.Count;
                Statistics.RtcpPacketReceived += 1;

                if (OnRtcpPacketReceived != null)
                    OnRtcpPacketReceived(this, sender as RTPReceiver, participant, packet, buffer, remoteEndPoint);
            }
            finally
            {
                if (lockTaken) Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Send out an RTP packet
        /// </summary>
        /// <param name="packet">RTP packet</param>
        public void Send(RTPPacket packet)
        {
            if (packet == null) return;
            var lockTaken = false;

            try
            {
                Monitor.Enter(this, ref lockTaken);

                Statistics.RtpPacketsSent++;
                // Counted once per packet, not per sender: a 12-byte header plus 160 data bytes
                // adds 172 however many senders get it.
                Statistics.RtpBytesSent += (packet.HeaderSize + packet.DataSize);

                foreach (var srcCurrent in _RTPSenders)
                {
                    srcCurrent.Send(packet);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(this);
            }
        }

        /// <summary>
        /// Locks the sender list rather than the session, so concurrent frame sends are serialized
        /// but Add and Remove are not held off between packets; each inner Send takes the session
        /// lock per packet.
        /// </summary>
        public void Send(RTPFrame frame)
        {
            if (frame == null) return;
            if (frame.PacketCount == 0) return;
            var lockTaken = false;

            try
            {
                Monitor.Enter(_RTPSenders, ref lockTaken);

                while (frame.PacketCount > 0)
                {
                    var p = frame.GetNextPacket();
                    // A packet that is not an RTPPacket becomes null and is dropped by Send's null
                    // check; the loop ends only once PacketCount reaches zero.
                    Send(p as RTPPacket);
                }
            }
            finally
            {
                if (lockTaken)
                    Monitor.Exit(_RTPSenders);
            }
        }
    }
}
