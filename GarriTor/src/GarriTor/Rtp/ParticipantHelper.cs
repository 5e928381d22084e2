/*
 * Factory helpers turn local and remote addresses and ports into RTP participants. Each side gets
 * an RtpParticipantInfo with an RTP endpoint at the given port and, when createRtcpEndpoint is
 * true, an RTCP endpoint at port + 1. A null address makes that whole side null rather than an
 * info without endpoints. The string and IPEndPoint overloads only convert their arguments and
 * delegate. CreateParticipant<T> builds RtpParticipant<T> directly, while CreateParticipantEx
 * creates a caller-chosen participant type by reflection.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Net;
using System.Runtime.CompilerServices;
using GarriTor.Network;

namespace GarriTor.Rtp
{
    public static class ParticipantHelper
    {
        /// <summary>
        /// Fixes the transport type to UdpNetworkClient and otherwise behaves like
        /// CreateParticipant&lt;T&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRtpParticipant CreateUdpParticipant([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] IPAddress localIp, int localRtpPort, [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")] IPAddress remoteIp, int remotePort, bool createRtcpEndpoint = true)
        {
            return CreateParticipant<UdpNetworkClient>(localIp, localRtpPort, remoteIp, remotePort, createRtcpEndpoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRtpParticipant CreateParticipant<T>([SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")] IPAddress localIp, int localRtpPort, [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "3")] IPAddress remoteIp, int remotePort, bool createRtcpEndpoint = true) where T : INetworkClient
        {
            var local = new RtpParticipantInfo();
            // Example: local port 5004 yields an RTP endpoint on 5004 and an RTCP endpoint on
            // 5005, the adjacent-port pairing of RTP and RTCP.
            if (localIp != null)
            {
                local.Rtp = new IPEndPoint(localIp, localRtpPort);
                if (createRtcpEndpoint)
                {
                    local.Rtcp = new IPEndPoint(localIp, localRtpPort + 1);
                }
            }
            else
            {
                // A missing address yields null for this side, so the participant receives null
                // instead of an info with unset endpoints.
                local = null;
            }

            var remote = new RtpParticipantInfo();
            if (remoteIp != null)
            {
                remote.Rtp = new IPEndPoint(remoteIp, remotePort);
                if (createRtcpEndpoint)
                {
                    remote.Rtcp = new IPEndPoint(remoteIp, remotePort + 1);
                }
            }
            else
            {
                remote = null;
            }

            return new RtpParticipant<T>(local, remote);
        }

        /// <summary>
        /// Builds endpoints exactly like CreateParticipant&lt;T&gt;, but TParticipant needs a
        /// public constructor accepting (local, remote), or Activator.CreateInstance throws. The as
        /// cast returns null when the created object does not implement
        /// IRtpParticipant&lt;TTransport&gt;.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRtpParticipant<TTransport> CreateParticipantEx<TParticipant, TTransport>(IPAddress localIp, int localRtpPort, IPAddress remoteIp, int remotePort, bool createRtcpEndpoint = true) where TParticipant : IRtpParticipant where TTransport : INetworkClient
        {
            var local = new RtpParticipantInfo();
            if (localIp != null)
            {
                local.Rtp = new IPEndPoint(localIp, localRtpPort);
                if (createRtcpEndpoint)
                {
                    local.Rtcp = new IPEndPoint(localIp, localRtpPort + 1);
                }
            }
            else
            {
                local = null;
            }

            var remote = new RtpParticipantInfo();
            if (remoteIp != null)
            {
                remote.Rtp = new IPEndPoint(remoteIp, remotePort);
                if (createRtcpEndpoint)
                {
                    remote.Rtcp = new IPEndPoint(remoteIp, remotePort + 1);
                }
            }
            else
            {
                remote = null;
            }

            return Activator.CreateInstance(typeof(TParticipant), local, remote) as IRtpParticipant<TTransport>;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRtpParticipant CreateParticipant<T>(IPEndPoint localEndpoint, IPEndPoint remoteEndpoint, bool createRtcpEndpoint = true) where T : INetworkClient
        {
            // Reads Address and Port from both endpoints, so neither may be null here. The given
            // ports become the RTP ports, and RTCP again sits at port + 1.
            return CreateParticipant<T>(localEndpoint.Address, localEndpoint.Port, remoteEndpoint.Address, remoteEndpoint.Port, createRtcpEndpoint);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IRtpParticipant CreateUdpParticipant(string localIp, int localRtpPort, string remoteIp, int remotePort, bool createRtcpEndpoint = true)
        {
            // IPAddress.Parse throws FormatException on text that is not an IP address; a null
            // string passes through as a null address, which makes that side null.
            return CreateUdpParticipant(localIp != null ? IPAddress.Parse(localIp) : null, localRtpPort, remoteIp != null ? IPAddress.Parse(remoteIp) : null, remotePort, createRtcpEndpoint);
        }
    }
}
