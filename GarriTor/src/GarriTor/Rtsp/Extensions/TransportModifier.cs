using System;

namespace GarriTor.Rtsp.Extensions
{
    /// <summary>
    /// Transport add-ons attach to a manager and report their failures through the
    /// TransportModifierError handler.
    /// </summary>
    public abstract class TransportModifier
    {
        public abstract void AttachManager(RtspManager manager);
        public abstract void Close();

        public EventHandler<TransportModifierErrorEventArgs> TransportModifierError { get; set; }

        protected void OnTransportModifierError(TransportModifierErrorEventArgs e)
        {
            if (TransportModifierError != null)
            {
                TransportModifierError(this, e);
            }
        }
    }
}
