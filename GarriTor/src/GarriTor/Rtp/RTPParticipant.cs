/*
 * Runs one RTP endpoint, with an optional RTCP endpoint beside it, over network clients of type T
 * that Start creates. The constructor draws an SSRC and turns RTCP on when the local info has an
 * RTCP endpoint. Start must complete before any Send, or Send throws. Incoming data goes from each
 * client's OnReceive into a receive handler, which parses it, updates ReceiverInformation and
 * raises the public event. Outgoing RTP packets update SenderInformation under a lock on the
 * instance, and a one-shot flag can send an RTCP sender report ahead of the next packet.
 */
using GarriTor.Network;
using System;
using System.Net.Sockets;

namespace GarriTor.Rtp
{
    public class RTPParticipant<T> : IRTPParticipant where T : GarriTor.Network.INetworkClient
    {
        /// <summary>
        /// Seeded with the tick count cast to int, which keeps its low 32 bits; it is used only to
        /// draw the SSRC in the constructor.
        /// </summary>
        private System.Random random = new System.Random((int)DateTime.Now.Ticks);

        /// <summary>
        /// One-shot flag: ForceSenderReportAfterNextUpdate sets it and Send(RTPPacket) clears it
        /// when it sends a report; while RTCP is off it stays set.
        /// </summary>
        private bool forceSenderReport = false;

        /// <summary>
        /// Set after Start finishes and cleared by Stop; EnsureStarted checks it at the top of
        /// every Send overload.
        /// </summary>
        private bool started = false;

        public event RtpParticipantRtpPacketHandler OnRtpReceive;

        public event RtpParticipantRtcpPacketHandler OnRtcpReceive;

        public ParticipantReceiverInformation ReceiverInformation = new ParticipantReceiverInformation();

        public ParticipantSenderInformation SenderInformation = new ParticipantSenderInformation();

        private GarriTor.Network.INetworkClient rtpClient;

        private GarriTor.Network.INetworkClient rtcpClient;

        /// <summary>
        /// One instance serves all received RTP packets, so each GetNextSequenceNumber call works
        /// from the state the previous packet left.
        /// </summary>
        private ExtendedSequenceNumber sequenceNumber = new ExtendedSequenceNumber();

        /// <summary>
        /// Fixed in the constructor; it decides whether Start opens an RTCP client and whether RTCP
        /// sends and sender reports go out.
        /// </summary>
        private bool rtcpEnabled = false;

        public RTPParticipantInfo LocalInfo
        {
            get
            {
                return localInfo;
            }
            set
            {
                localInfo = value;
            }
        }
        private RTPParticipantInfo localInfo;

        public RTPParticipantInfo RemoteInfo
        {
            get
            {
                return remoteInfo;
            }
            set
            {
                remoteInfo = value;
            }
        }
        private RTPParticipantInfo remoteInfo;

        /// <summary>
        /// Drawn from Random.Next, so it starts between 0 and int.MaxValue - 1; Send(RTPPacket)
        /// stamps it on each outgoing packet.
        /// </summary>
        public uint SSRC
        {
            get
            {
                return ssrc;
            }
            set
            {
                ssrc = value;
            }
        }
        private uint ssrc;

        private void EnsureStarted()
        {
            if (started == true)
            {
                return;
            }
            // Throws ApplicationException with a message from SessionInformation.DecodeString, so
            // a Send before Start has completed fails here.
            throw new System.ApplicationException(GarriTor.Rtsp.SessionInformation.DecodeString(763940780, 2, 26, 'U'));
        }

        /// <param name="local"></param>
        /// <param name="remote"></param>
        public RTPParticipant(RTPParticipantInfo local, RTPParticipantInfo remote)
        {
            // local must not be null, because its Rtcp endpoint is read below; remote may be null,
            // and Start then leaves the clients' remote endpoints unset.
            SSRC = (uint)random.Next();

            LocalInfo = local;
            RemoteInfo = remote;

            // RTCP is on exactly when the local info has an RTCP endpoint.
            if (local.Rtcp != null)
            {
                rtcpEnabled = (local.Rtcp != null);
            }
            else
            {
                rtcpEnabled = false;
            }
        }

        public virtual bool Start()
        {
            // Start, Stop and Send(RTPPacket) all lock on the instance; if anything inside throws,
            // started stays false, because it is set only after the lock is released.
            object block = this;
            bool hasLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(block);
                hasLockTaken = true;

                // Activator.CreateInstance needs T to have a public parameterless constructor;
                // each call to Start creates new clients.
                rtpClient = (GarriTor.Network.INetworkClient)System.Activator.CreateInstance(typeof(T));
                rtpClient.LocalEndPoint = LocalInfo.Rtp;
                if (RemoteInfo != null)
                {
                    rtpClient.RemoteEndPoint = RemoteInfo.Rtp;
                }

                // The receive handler is attached before SimpleInit runs on the client.
                rtpClient.OnReceive += new GarriTor.Network.TransportOperationCompleteArgs(RtpClientReceive);
                rtpClient.SimpleInit();

                // The client's endpoint after SimpleInit is written back to LocalInfo, so the RTP
                // port read below for the RTCP default is the port the client ended up with.
                LocalInfo.Rtp = rtpClient.LocalEndPoint;

                if (rtcpEnabled == true)
                {
                    rtcpClient = (GarriTor.Network.INetworkClient)System.Activator.CreateInstance(typeof(T));
                    rtcpClient.LocalEndPoint = LocalInfo.Rtcp;

                    // A zero RTCP port becomes the RTP port plus one; for example, RTP on 5004
                    // gives RTCP on 5005.
                    if (rtcpClient.LocalEndPoint.Port == 0)
                    {
                        rtcpClient.LocalEndPoint.Port = rtpClient.LocalEndPoint.Port + 1;
                    }

                    if (RemoteInfo != null)
                    {
                        rtcpClient.RemoteEndPoint = RemoteInfo.Rtcp;
                    }

                    rtcpClient.OnReceive += new GarriTor.Network.TransportOperationCompleteArgs(RtcpClientReceive);
                    rtcpClient.SimpleInit();

                    LocalInfo.Rtcp = rtcpClient.LocalEndPoint;
                }
            }
            finally
            {
                if (hasLockTaken)
                {
                    System.Threading.Monitor.Exit(block);
                }
            }
            started = true;
            return true;
        }

        public virtual void Stop()
        {
            object block = this;
            bool hasLockTaken = false;
            try
            {
                System.Threading.Monitor.Enter(block);
                hasLockTaken = true;

                // Closes the clients that Start created; the RTCP client exists only when RTCP is
                // on.
                rtpClient.Close();

                if (rtcpEnabled == true)
                {
                    rtcpClient.Close();
                }
                started = false;
            }
            finally
            {
                if (hasLockTaken)
                {
                    System.Threading.Monitor.Exit(block);
                }
            }
        }

        /// <param name="sender"></param>
        /// <param name="completion"></param>
        protected virtual void RtcpClientReceive(object sender, GarriTor.Network.TransportCompletionParameters completion)
        {
            RTCPCompoundPacket packet = new RTCPCompoundPacket();
            // Parsing starts at the segment's offset inside the underlying array; ParseData moves
            // the offset forward by reference.
            uint offset = (uint)completion.Buffer.Offset;

            packet.ParseData(completion.Buffer.Array, ref offset);

            // Statistics are updated before the event is raised, so subscribers see counts that
            // already include this packet.
            ReceiverInformation.Update(packet);

            if (OnRtcpReceive != null)
            {
                OnRtcpReceive(this, packet, completion.Buffer, completion.RemoteEndpoint);
            }
        }

        /// <param name="sender"></param>
        /// <param name="completion"></param>
        protected virtual void RtpClientReceive(object sender, GarriTor.Network.TransportCompletionParameters completion)
        {
            RTPPacket packet = new RTPPacket(completion.Buffer);

            // The cast keeps the low 16 bits of the sequence number from the wire; the value
            // returned by the tracker replaces it before statistics and subscribers see the
            // packet.
            packet.SequenceNumber = sequenceNumber.GetNextSequenceNumber((ushort)packet.SequenceNumber);

            ReceiverInformation.Update(packet);

            if (OnRtpReceive != null)
            {
                OnRtpReceive(this, packet, completion.Buffer, completion.RemoteEndpoint);
            }
        }

        /// <param name="packet"></param>
        /// <returns></returns>
        public virtual bool Send(RTPPacket packet)
        {
            uint ssrc = 0;
            bool returnval = false;
            object block = this;
            bool hasLockTaken = false;

            // Throws before the lock is taken if Start has not completed; a null packet then
            // returns false from inside the try.
            this.EnsureStarted();

            try
            {
                System.Threading.Monitor.Enter(block);
                hasLockTaken = true;

                if (packet == null)
                {
                    returnval =  false;
                    return returnval;
                }

                // The caller's SSRC is saved and replaced by the participant's own for the send,
                // then put back afterwards, so the caller's packet keeps its original SSRC.
                ssrc = packet.SSRC;
                packet.SSRC = SSRC;

                // Sender statistics take this packet into account before any sender report is
                // generated below.
                SenderInformation.Update(packet);

                // The report goes out on the RTCP client before the RTP packet, and the flag is
                // cleared, so each request produces one report.
                if (forceSenderReport == true && rtcpEnabled == true)
                {
                    forceSenderReport = false;
                    RTCPCompoundPacket senderreport = SenderInformation.GenerateSenderReport();
                    rtcpClient.Send(senderreport.ToByteArray());
                }
                rtpClient.Send(packet.ToByteArray());
                packet.SSRC = ssrc;
            }
            finally
            {
                if (hasLockTaken)
                {
                    System.Threading.Monitor.Exit(block);
                }
            }
            return true;
        }

        /// <param name="packet"></param>
        /// <returns></returns>
        public virtual bool Send(RTCPCompoundPacket packet)
        {
            this.EnsureStarted();

            // Unlike the RTP send, this path takes no lock and leaves the packet's SSRC as it is;
            // it returns false when RTCP is off or the packet is null.
            if (rtcpEnabled == false)
            {
                return false;
            }

            if (packet == null)
            {
                return false;
            }

            ArraySegment<byte> buffer = packet.ToByteArray();
            rtcpClient.Send(buffer);
            return true;
        }

        /// <param name="frame"></param>
        public void Send(RTPFrame frame)
        {
            this.EnsureStarted();

            if (frame == null)
            {
                return;
            }

            if (frame.PacketCount == 0)
            {
                return;
            }

            bool hasLockTaken = false;
            try
            {
                // The lock is held for the whole frame; Monitor is re-entrant, so the nested
                // Send(RTPPacket) calls take it again without blocking, and sends from other
                // threads cannot come between the frame's packets.
                System.Threading.Monitor.Enter(this, ref hasLockTaken);
                // The loop ends only when PacketCount reaches zero, so it depends on GetNextPacket
                // removing a packet each time; an item that is not an RTPPacket becomes null, and
                // Send returns false for it.
                while (frame.PacketCount > 0)
                {
                    RTPPacket packet = frame.GetNextPacket() as RTPPacket;
                    Send(packet);
                }
            }
            finally
            {
                if (hasLockTaken)
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// Sets the flag without taking the lock; the report goes out with the next RTP packet sent
        /// while RTCP is on.
        /// </summary>
        public void ForceSenderReportAfterNextUpdate()
        {
            forceSenderReport = true;
        }
    }
}
