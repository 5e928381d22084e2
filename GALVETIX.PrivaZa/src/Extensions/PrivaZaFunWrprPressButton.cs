using System.IO;
using System.Xml.Serialization;
using GALVETIX.PrivaZa.Attributes;
using GALVETIX.PrivaZa.Enums;
using GALVETIX.PrivaZa.Functions;
using GALVETIX.PrivaZa.Functions.Mototrbo;

namespace GALVETIX.PrivaZa.Extensions
{
    /// <summary>
    /// Press and release the chosen button.
    /// </summary>
    [ElItemLocalization(ElCulture.En, "", "", Name = "[CPS] Press_Button")]
    [ElGroup(ElGroup.CpsWrappers, ElGroup.CpsWrappersActions)]
    public class PrivaZaFunWrprPressButton : PrivaZaFunction
    {
        #region Members

        /// <summary>
        /// Defaults to the zero value of ButtonControlOpcode.
        /// </summary>
        private ButtonControlOpcode m_button;
        /// <summary>
        /// Defines the special function switch pressed.
        /// </summary>
        [XmlAttribute]
        public ButtonControlOpcode Button
        {
            get { return m_button; }
            set
            {
                m_button = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Saves function in stream like byte's array in little-endian format.
        /// </summary>
        /// <param name="stream">Destination stream.</param>
        public override void RenderParameters(Stream stream)
        {
            // One action writes two instructions for the same button: Press first, then Release,
            // so the button always ends up released.
            new PrivaZaFuncSendPui()
            {
                Button = m_button,
                State = PuiState.Press
            }.RenderParameters(stream);
            new PrivaZaFuncSendPui()
            {
                Button = m_button,
                State = PuiState.Release
            }.RenderParameters(stream);
        }

        #endregion

    }
}
