/*
 * Groups the settings for two AAC decoder tools, SBR and PS. The constructor creates both with
 * their own defaults, and either one can be replaced.
 */
using System.Text;
using GarriTor.Decoder;

namespace GarriTor.Decoder
{
    public class AacTools
    {
        private AAC_SBR_Tool sbr;

        private AAC_PS_Tool ps;

        public AacTools()
        {
            sbr = new AAC_SBR_Tool();
            ps = new AAC_PS_Tool();
        }

        public AAC_SBR_Tool SBR
        {
            get { return this.sbr; }
            set { this.sbr = value; }
        }

        public AAC_PS_Tool PS
        {
            get { return this.ps; }
            set { this.ps = value; }
        }

    }
}
