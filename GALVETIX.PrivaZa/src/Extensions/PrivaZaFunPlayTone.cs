/*
 * Wraps a radio tone command, optionally preceded by a tone volume offset, as one configurable
 * action. RenderParameters writes a volume-offset function when VolumeOffsetChangeEnabled is set,
 * then a send-tone function for the chosen tone and control. GetCancelFunction builds the
 * counterpart action that stops or disables a tone this one started or enabled. IsContinuously is
 * derived from the tone, so changing Tone also notifies listeners of IsContinuously.
 */
using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;

namespace GALVETIX.PrivaZa.Extensions
{
    [ElItemLocalization(ElCulture.En, "[CPS] Radio_Tone_Play_Volume", "")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    [XmlType(TypeName = "Radio_Tone_Play_Volume")]
    public class PrivaZaFunPlayTone : PrivaZaFunction
    {
        #region Members

        /// <summary>
        /// Derived from the tone through PrivaZaFuncSendTone.IsContinuousTone. The setter discards
        /// any value and XmlIgnore keeps the property out of serialization, so only a Tone change
        /// affects it.
        /// </summary>
        [XmlIgnore]
        public override bool IsContinuously
        {
            get { return PrivaZaFuncSendTone.IsContinuousTone(m_tone); }
            set
            {
            }
        }
        private ToneIdentifiers m_tone = ToneIdentifiers.RepeatingRingStyleTone1;
        [XmlAttribute]
        public ToneIdentifiers Tone
        {
            get { return m_tone; }
            set
            {
                if (m_tone != value)
                {
                    m_tone = value;
                    OnPropertyChanged("Tone");
                    // IsContinuously depends on the tone, so listeners are told that it changed as
                    // well.
                    OnPropertyChanged("IsContinuously");
                }
            }
        }

        /// <summary>
        /// Defaults to true, so rendering writes a volume-offset command before the tone unless
        /// this is cleared.
        /// </summary>
        private bool m_VolumeOffsetChangeEnabled = true;
        [XmlAttribute]
        public bool VolumeOffsetChangeEnabled
        {
            get { return m_VolumeOffsetChangeEnabled; }
            set
            {
                if (m_VolumeOffsetChangeEnabled != value)
                {
                    m_VolumeOffsetChangeEnabled = value;
                    OnPropertyChanged("VolumeOffsetChangeEnabled");
                }
            }
        }
        /// <summary>
        /// Signed offset, 0 by default, written only while VolumeOffsetChangeEnabled is true.
        /// </summary>
        private sbyte m_volumeOffset;
        [XmlAttribute]
        public sbyte VolumeOffset
        {
            get { return m_volumeOffset; }
            set
            {
                if (m_volumeOffset != value)
                {
                    m_volumeOffset = value;
                    OnPropertyChanged("VolumeOffset");
                }
            }
        }

        private ToneControls m_toneControl = ToneControls.Start;
        [XmlAttribute]
        public ToneControls ToneControl
        {
            get { return m_toneControl; }
            set
            {
                if (m_toneControl != value)
                {
                    m_toneControl = value;
                    OnPropertyChanged("ToneControl");
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns the action that undoes this one, keeping the same tone and offset-enable flag
        /// but resetting the offset to 0.
        /// </summary>
        public override PrivaZaFunction GetCancelFunction()
        {
            switch (ToneControl)
            {
                case ToneControls.Start:
                    // For example, a Start of RepeatingRingStyleTone1 cancels to a Stop of the
                    // same tone, rendered with offset 0 if offset changes are enabled.
                    return new PrivaZaFunPlayTone()
                    {
                        Tone = Tone,
                        ToneControl = ToneControls.Stop,
                        VolumeOffset = 0,
                        VolumeOffsetChangeEnabled = m_VolumeOffsetChangeEnabled
                    };

                case ToneControls.Enable:
                    return new PrivaZaFunPlayTone()
                    {
                        Tone = Tone,
                        ToneControl = ToneControls.Disable,
                        VolumeOffset = 0,
                        VolumeOffsetChangeEnabled = m_VolumeOffsetChangeEnabled
                    };


                // Stop and Disable have nothing to undo, so no cancel action is returned. Any
                // other control value also returns null.
                case ToneControls.Stop:
                case ToneControls.Disable:
                    return null;

                default: return null;
            }
        }

        /// <summary>
        /// Saves function in stream like byte's array in little-endian format.
        /// </summary>
        /// <param name="stream">Destination stream.</param>
        public override void RenderParameters(Stream stream)
        {
            // The offset command precedes the tone command in the stream, so the offset is set
            // before the tone is sent.
            if (VolumeOffsetChangeEnabled)
            {
                new PrivaZaFuncSetToneVolumeOffset() { Offset = m_volumeOffset }.RenderParameters(stream);
            }
            // The tone command is always written, whether or not the offset step was.
            new PrivaZaFuncSendTone()
            {
                Tone = m_tone,
                ToneControl = ToneControl
            }.RenderParameters(stream);
        }

        #endregion
    }
}
