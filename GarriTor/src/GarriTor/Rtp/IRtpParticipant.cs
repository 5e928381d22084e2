using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Net;
using System.Runtime.CompilerServices;
using GarriTor.Helpers;
using GarriTor.Network;

namespace GarriTor.Rtp {
    /// <summary>
    ///     Участник сессии RTP.
    /// </summary>
    public interface IRtpParticipant {
        /// <summary>
        ///     Получает данные о локальном участнике.
        /// </summary>
        RtpParticipantInfo LocalInfo { get; }

        /// <summary>
        ///     Получает данные об удалённом участнике.
        /// </summary>
        RtpParticipantInfo RemoteInfo { get; }

        /// <summary>
        ///     Получает код источника.
        /// </summary>
        int Ssrc { get; }

        /// <summary>
        ///     Сообщает о том, что участник запущен.
        /// </summary>
        bool IsStarted { get; }

        event EventHandler<RtcpPacketEventArgs> RtcpReceive;
        event EventHandler<RtpPacketEventArgs>  RtpReceive;

        /// <summary>
        ///     Запускает участника.
        /// </summary>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешного запуска участника, иначе - <b>false</b>.
        /// </returns>
        bool Start();

        /// <summary>
        ///     Останавливает участника и освобождает занятые им ресурсы.
        /// </summary>
        void Stop();

        /// <summary>
        ///     Отправляет пакет RTP удалённому участнику.
        /// </summary>
        /// <param name="packet">
        ///     Пакет для отправки.
        /// </param>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешной отправки участнику, иначе - <b>false</b>.
        /// </returns>
        bool Send(RtpPacket packet);

        /// <summary>
        ///     Отправляет составной пакет RTCP удалённому участнику.
        /// </summary>
        /// <param name="packet">
        ///     Составной пакет для отправки.
        /// </param>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешной отправки участнику, иначе - <b>false</b>.
        /// </returns>
        bool Send(RtcpCompoundPacket packet);

        /// <summary>
        ///     Отправляет кадр RTP удалённому участнику.
        /// </summary>
        /// <param name="frame">
        ///     Кадр для отправки.
        /// </param>
        void Send(RtpFrame frame);

        void ForceSenderReportAfterNextUpdate();
        void SetSecureSession(ISRtpSession srtpSession);
    }

    /// <summary>
    ///     Участник сессии RTP.
    /// </summary>
    /// <remarks>
    ///     Единственный участник сессии RTP.
    /// </remarks>
    public class RtpParticipant<T> : IRtpParticipant<T>, IRtpParticipant where T : INetworkClient {
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly ExtendedSequenceNumber extSequence;
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private readonly bool rtcpPresent;
        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private bool forceSenderReportNext;
        /// <summary>
        ///     Информация об ответных получениях.
        /// </summary>
        public ParticipantReceiverInformation ReceiverInformation;
        /// <summary>
        ///     Информация об отправках.
        /// </summary>
        public ParticipantSenderInformation SenderInformation;

        [EditorBrowsable(EditorBrowsableState.Never)] [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private ISRtpSession    srtpSession;

        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="RtpParticipant{T}" />.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpParticipant(RtpParticipantInfo local, RtpParticipantInfo remote) {
            extSequence = new ExtendedSequenceNumber();
            ReceiverInformation = new ParticipantReceiverInformation();
            SenderInformation = new ParticipantSenderInformation();
            // Each instance picks its own random source code, and every outgoing RTP packet is
            // stamped with it.
            Ssrc = Randomizer.NextInt;
            LocalInfo = local;
            RemoteInfo = remote;
            // Whether RTCP is used is fixed here. Setting LocalInfo.Rtcp after construction does
            // not enable RTCP sockets or RTCP sends.
            rtcpPresent = local.Rtcp != null;
        }

        /// <summary>
        ///     Получает данные о локальном RTCP-участнике.
        /// </summary>
        protected INetworkClient LocalRtcpClient { get; private set; }

        /// <summary>
        ///     Получает данные о локальном RTP-участнике.
        /// </summary>
        protected INetworkClient LocalRtpClient { get; private set; }

        /// <summary>
        ///     Получает данные о локальном участнике.
        /// </summary>
        public RtpParticipantInfo LocalInfo { get; set; }

        /// <summary>
        ///     Получает данные об удалённом участнике.
        /// </summary>
        public RtpParticipantInfo RemoteInfo { get; set; }

        /// <summary>
        ///     Получает код источника.
        /// </summary>
        /// <remarks>
        ///     Служит идентификатором источника. Произвольно назначается при создании участника.
        /// </remarks>
        public int Ssrc { get; set; }

        /// <summary>
        ///     Сообщает о том, что участник запущен.
        /// </summary>
        public bool IsStarted { get; private set; }

        public event EventHandler<RtpPacketEventArgs>  RtpReceive;
        public event EventHandler<RtcpPacketEventArgs> RtcpReceive;

        /// <summary>
        ///     Запускает участника.
        /// </summary>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешного запуска участника, иначе - <b>false</b>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Start() {
            lock (this) {
                // T is created through Activator, so it needs a public parameterless constructor.
                // A new client is created on every Start.
                LocalRtpClient = (INetworkClient)Activator.CreateInstance(typeof(T));
                LocalRtpClient.LocalEndPoint = LocalInfo.Rtp;

                if (RemoteInfo != null)
                    LocalRtpClient.RemoteEndPoint = RemoteInfo.Rtp;

                LocalRtpClient.DataReceived += RtpClientReceive;
                LocalRtpClient.SimpleInit();
                // The endpoint is read back after SimpleInit so that LocalInfo holds the endpoint
                // the client actually uses rather than the one that was requested.
                LocalInfo.Rtp = LocalRtpClient.LocalEndPoint;
                if (rtcpPresent) {
                    LocalRtcpClient = (INetworkClient)Activator.CreateInstance(typeof(T));
                    LocalRtcpClient.LocalEndPoint = LocalInfo.Rtcp;
                    // Port 1 is treated as a marker: the RTCP port becomes the RTP client's port
                    // plus one, so RTP bound at 5004 gives RTCP at 5005. This must come after the
                    // RTP SimpleInit so that the port read here is the one the RTP client ended up
                    // with.
                    if (LocalRtcpClient.LocalEndPoint.Port == 1)
                        LocalRtcpClient.LocalEndPoint.Port = LocalRtpClient.LocalEndPoint.Port + 1;
                    if (RemoteInfo != null)
                        LocalRtcpClient.RemoteEndPoint = RemoteInfo.Rtcp;
                    LocalRtcpClient.DataReceived += RtcpClientReceive;
                    LocalRtcpClient.SimpleInit();
                    LocalInfo.Rtcp = LocalRtcpClient.LocalEndPoint;
                }
            }

            // The flag is set outside the lock and only after both clients are initialised. Until
            // then, sends throw from CheckPreConditions.
            IsStarted = true;
            return true;
        }

        /// <summary>
        ///     Останавливает участника и освобождает занятые им ресурсы.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Stop() {
            lock (this) {
                // This expects Start to have run first, because the clients are dereferenced
                // without a null check.
                LocalRtpClient.DataReceived -= RtpClientReceive;

                LocalRtpClient.Close();
                if (rtcpPresent) {
                    LocalRtcpClient.DataReceived -= RtcpClientReceive;
                    LocalRtcpClient.Close();
                }

                LocalRtpClient = null;
                LocalRtcpClient = null;

                IsStarted = false;
            }
        }

        /// <summary>
        ///     Отправляет пакет RTP удалённому участнику.
        /// </summary>
        /// <param name="packet">
        ///     Пакет для отправки.
        /// </param>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешной отправки участнику, иначе - <b>false</b>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Send(RtpPacket packet) {
            CheckPreConditions();
            lock (this) {
                if (packet == null)
                    return false;

                // The caller's SSRC is swapped for this participant's only while the packet is
                // sent, and put back afterwards. The caller sees its packet unchanged after a
                // normal return.
                var oldSsrc = packet.Ssrc;
                packet.Ssrc = Ssrc;

                // Statistics are updated before the forced report is built, so the report already
                // counts this packet.
                SenderInformation.Update(packet);

                // The request is one-shot. It is cleared before the report goes out, and the
                // report is sent ahead of the RTP packet that triggered it.
                if (forceSenderReportNext) {
                    forceSenderReportNext = false;
                    var report = SenderInformation.GenerateSenderReport();
                    // This goes through the compound overload. With no RTCP endpoint it returns
                    // false and the report is discarded.
                    Send(report);
                }

                if (srtpSession != null) {
                    var data = packet.ToOffsetBuffer();
                    // false selects RTP protection. Any nonzero result drops the packet without
                    // sending it, and the method still returns true.
                    if (srtpSession.Protect(ref data, false) == 0)
                        LocalRtpClient.Send(data);
                }
                else
                    LocalRtpClient.Send(packet.ToByteArray());

                packet.Ssrc = oldSsrc;
            }
            return true;
        }

        /// <summary>
        ///     Отправляет составной пакет RTCP удалённому участнику.
        /// </summary>
        /// <param name="packet">
        ///     Составной пакет для отправки.
        /// </param>
        /// <returns>
        ///     Возвращает <b>true</b> в случае успешной отправки участнику, иначе - <b>false</b>.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Send(RtcpCompoundPacket packet) {
            CheckPreConditions();

            // Without an RTCP endpoint, compound packets are refused. A null packet is refused the
            // same way, after the started check.
            if (!rtcpPresent || packet == null)
                return false;

            if (srtpSession != null) {
                var data = packet.ToOffsetBuffer();
                // true selects RTCP protection. If protection fails, nothing is sent and false is
                // returned.
                if (srtpSession.Protect(ref data, true) == 0)
                    LocalRtcpClient.Send(data);
                else
                    return false;
            }
            else
                LocalRtcpClient.Send(packet.ToByteArray());

            return true;
        }

        /// <summary>
        ///     Отправляет кадр RTP удалённому участнику.
        /// </summary>
        /// <param name="frame">
        ///     Кадр для отправки.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Send(RtpFrame frame) {
            CheckPreConditions();
            // An empty or null frame returns quietly, but only after the started check has passed.
            if (frame == null || frame.PacketCount == 0)
                return;

            // One lock is held across the whole frame, so its packets are not interleaved with
            // other sends that lock this instance. The inner Send takes the same lock again, which
            // Monitor allows from the same thread.
            lock (this) {
                // The loop ends only when PacketCount reaches zero, so GetNextPacket has to
                // consume packets from the frame.
                while (frame.PacketCount > 0) {
                    var packet = frame.GetNextPacket();
                    Send(packet);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ForceSenderReportAfterNextUpdate() => forceSenderReportNext = true;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetSecureSession(ISRtpSession srtpSession) => this.srtpSession = srtpSession;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CheckPreConditions() {
            // Sends on a stopped participant throw instead of returning false.
            if (!IsStarted)
                throw new ApplicationException("Участник не запущен.");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void RtcpClientReceive(object sender, TransportOperationCompleteEventArgs completion) {
            // With no subscriber, RTCP data is neither unprotected nor parsed, so
            // ReceiverInformation is not updated from RTCP. The RTP path has no such check.
            if (RtcpReceive == null)
                return;

            var data = completion.Buffer;
            // true selects RTCP. A packet that fails to unprotect is dropped silently.
            if (srtpSession != null && srtpSession.UnProtect(ref data, true) != 0)
                return;

            var packet = new RtcpCompoundPacket();
            // Parsing starts at the buffer's offset. The buffer after UnProtect is the one parsed
            // and passed on.
            uint offset = (uint)data.Offset;
            packet.ParseData(data.Array, ref offset);

            ReceiverInformation.Update(packet);
            OnRtcpReceive(new RtcpPacketEventArgs(packet, data, completion.RemoteEndpoint));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void RtpClientReceive(object sender, TransportOperationCompleteEventArgs completion) {
            var data = completion.Buffer;
            // false selects RTP. A packet that fails to unprotect is dropped silently, and so is
            // one that fails IsValidPacket below.
            if (srtpSession != null && srtpSession.UnProtect(ref data, false) != 0)
                return;

            // Parsed through its own view of the bytes, so data stays the whole datagram.
            var packet = new RtpPacket(new OffsetBuffer<byte>(data.Array, data.Offset, data.Count));
            if (!packet.IsValidPacket)
                return;

            // The 16-bit wire sequence number is replaced with the value from extSequence before
            // statistics and subscribers see it. The single tracker is shared by all incoming RTP,
            // whatever the sender.
            packet.SequenceNumber = extSequence.GetNextSequenceNumber((ushort)packet.SequenceNumber);

            // Only valid, unprotected packets reach the statistics.
            ReceiverInformation.Update(packet);
            OnRtpReceive(new RtpPacketEventArgs(packet, data, completion.RemoteEndpoint));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRtpReceive(RtpPacketEventArgs e) => RtpReceive?.Invoke(this, e);

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected virtual void OnRtcpReceive(RtcpPacketEventArgs e) => RtcpReceive?.Invoke(this, e);
    }

    /// <summary>
    ///     Информация об участнике сессии RTP.
    /// </summary>
    public class RtpParticipantInfo {
        /// <summary>
        ///     Конечные точки, связанные с Real-time Transport Control Protocol (RTCP).
        /// </summary>
        public IPEndPoint Rtcp;

        /// <summary>
        ///     Конечные точки, связанные с Real-time Transport Protocol (RTP).
        /// </summary>
        public IPEndPoint Rtp;
    }

    /// <summary>
    /// Arguments for a received RTCP compound packet, its raw buffer and its sender.
    /// </summary>
    public class RtcpPacketEventArgs : EventArgs {
        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="RtcpPacketEventArgs" />.
        /// </summary>
        /// <param name="packet"> Пакет RTCP. </param>
        /// <param name="rawPacket"> Необработанный пакет. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtcpPacketEventArgs(RtcpCompoundPacket packet, OffsetBuffer<byte> rawPacket, EndPoint remoteEndpoint) {
            Packet = packet;
            RawPacket = rawPacket;
            RemoteEndpoint = remoteEndpoint;
        }

        /// <summary>
        ///     Получает полученный пакет.
        /// </summary>
        public RtcpCompoundPacket Packet { get; }

        /// <summary>
        ///     Получает необработанный пакет.
        /// </summary>
        public OffsetBuffer<byte> RawPacket { get; }

        /// <summary>
        ///     Получает или задаёт удалённую конечную точку.
        /// </summary>
        public EndPoint RemoteEndpoint { get; protected set; }
    }

    /// <summary>
    /// Arguments for a received RTP packet, its raw buffer and its sender.
    /// </summary>
    public class RtpPacketEventArgs : EventArgs {
        /// <summary>
        ///     Инициализирует новый экземпляр <see cref="RtpPacketEventArgs" />.
        /// </summary>
        /// <param name="rtpPacket"> RTP-пакет. </param>
        /// <param name="rawPacket"> Необработанный пакет. </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public RtpPacketEventArgs(RtpPacket rtpPacket, OffsetBuffer<byte> rawPacket, EndPoint remoteEndpoint) {
            RtpPacket = rtpPacket;
            RawPacket = rawPacket;
            RemoteEndpoint = remoteEndpoint;
        }

        /// <summary>
        ///     Получает полученный пакет.
        /// </summary>
        public RtpPacket RtpPacket { get; set; }

        /// <summary>
        ///     Получает необработанный пакет.
        /// </summary>
        public OffsetBuffer<byte> RawPacket { get; set; }

        /// <summary>
        ///     Получает удалённую конечную точку.
        /// </summary>
        public EndPoint RemoteEndpoint { get; }
    }
}
