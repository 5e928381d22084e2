/*
 * Toggle item in the text wrap drop-down, added seventh, just before the layout options entry. It
 * sends SetFloatingObjectInFrontOfTextWrapType and takes its labels from the XtraRichEdit ribbon
 * caption and description.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectInFrontOfTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectInFrontOfTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectInFrontOfTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectInFrontOfTextWrapType); } }
		protected override string DefaultAccessKey { get { return "IF"; } }
		protected override string ImageName { get { return "TextWrapInFrontOfText"; } }
		public RERSetFloatingObjectInFrontOfTextWrapTypeCommand() { }
		/// <summary>
		/// Passes the requested ribbon item size on to the base. The parameterless form keeps
		/// whatever size the base chooses.
		/// </summary>
		public RERSetFloatingObjectInFrontOfTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
