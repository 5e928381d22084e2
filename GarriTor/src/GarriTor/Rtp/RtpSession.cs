/*
 * Joins several receivers and senders into one session. Packets from every attached receiver are
 * counted in Statistics and re-raised as the session's own events. Each packet passed to Send is
 * counted once and handed to every sender, which forwards it to its participants and counts it
 * again in its own statistics. Receivers and senders are matched for removal by UId rather than by
 * reference. Handlers and Send(RtpPacket) hold lock(this) while they work.
 */
using System;
using System.Collections.Generic;

namespace GarriTor.Rtp
{
    public class RtpSession
    {
        private readonly List<RtpReceiver> receivers;
        private readonly List<RtpSender> senders;

        /// <summary>
        /// A public field, so callers can replace the whole object, although its counters can only
        /// be set inside the assembly.
        /// </summary>
        public RtpSessionStatistics Statistics;
        public event EventHandler<RtcpPacketEventArgs> RtcpPacketReceived;
        public event EventHandler<RtpPacketEventArgs> RtpPacketReceived;
        public RtpSession()
        {
            receivers = new List<RtpReceiver>();
            senders = new List<RtpSender>();
            Statistics = new RtpSessionStatistics();
        }

        public void Add(RtpSender sender)
        {
            // Null is ignored silently; adding the same sender twice makes every packet go out
            // through it twice.
            if (sender == null) return;

            lock (this)
            {
                senders.Add(sender);
            }
        }

        public bool Remove(RtpSender sender)
        {
            if (sender == null) return false;

            lock (this)
            {
                foreach (var streamSender in senders)
                {
                    // Matching on UId means a different instance carrying the same UId also counts
                    // as a match.
                    if (streamSender.UId == sender.UId)
                    {
                        // Safe only because of the immediate return; removing inside foreach and
                        // then continuing would throw.
                        senders.Remove(streamSender);
                        return true;
                    }
                }
            }

            return false;
        }

        public void Add(RtpReceiver receiver)
        {
            if (receiver == null) return;

            lock (this)
            {
                // Remove detaches these handlers again, so a removed receiver no longer raises
                // packets through this session.
                receiver.RtpPacketReceived += Receiver_RtpPacketReceived;
                receiver.RtcpPacketReceived += Receiver_RtcpPacketReceived;
                receivers.Add(receiver);
            }
        }

        private void Receiver_RtcpPacketReceived(object sender, RtcpPacketEventArgs e)
        {
            lock (this)
            {
                // Each packet is counted here and also in the receiver's own statistics. For
                // example, a 200-byte RTCP packet adds 200 to both.
                Statistics.RtcpBytesReceived += e.RawPacket.Count;
                Statistics.RtcpPacketReceived++;

                OnRtcpPacketReceived(e);
            }
        }

        private void Receiver_RtpPacketReceived(object sender, RtpPacketEventArgs e)
        {
            lock (this)
            {
                Statistics.RtpBytesReceived += e.RawPacket.Count;
                Statistics.RtpPacketReceived++;

                OnRtpPacketReceived(e);
            }
        }

        public bool Remove(RtpReceiver receiver)
        {
            if (receiver == null) return false;

            lock (this)
            {
                foreach (var streamSender in receivers)
                {
                    if (streamSender.UId == receiver.UId)
                    {
                        // Detaching before removal stops a dropped receiver from still feeding
                        // this session's counters and events.
                        streamSender.RtpPacketReceived -= Receiver_RtpPacketReceived;
                        streamSender.RtcpPacketReceived -= Receiver_RtcpPacketReceived;
                        receivers.Remove(streamSender);
                        return true;
                    }
                }
            }

            return false;
        }

        public void Send(RtpPacket packet)
        {
            if (packet == null) return;

            lock (this)
            {
                // Counted once per packet, whatever the number of senders.
                Statistics.RtpPacketsSent++;
                Statistics.RtpBytesSent += packet.HeaderSize + packet.DataSize;

                foreach (var sender in senders)
                {
                    sender.Send(packet);
                }
            }
        }

        public void Send(RtpFrame frame)
        {
            if (frame == null) return;
            if (frame.PacketCount == 0) return;

            // Frame sends lock the senders list, so two frame sends exclude each other. A direct
            // Send(RtpPacket) on another thread only takes lock(this), so it can slip in between
            // packets of a frame.
            lock (senders)
            {
                while (frame.PacketCount > 0)
                {
                    var packet = frame.GetNextPacket();
                    Send(packet);
                }
            }
        }


        protected virtual void OnRtpPacketReceived(RtpPacketEventArgs e)
        {
            RtpPacketReceived?.Invoke(this, e);
        }

        protected virtual void OnRtcpPacketReceived(RtcpPacketEventArgs e)
        {
            RtcpPacketReceived?.Invoke(this, e);
        }
    }
}
