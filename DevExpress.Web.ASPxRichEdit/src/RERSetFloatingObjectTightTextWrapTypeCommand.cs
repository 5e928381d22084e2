/*
 * Toggle item sending SetFloatingObjectTightTextWrapType. It is third in the text wrap drop-down,
 * between the square and through entries, and its caption and tooltip are XtraRichEdit ribbon
 * strings.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTightTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectTightTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectTightTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectTightTextWrapType); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		protected override string ImageName { get { return "TextWrapTight"; } }
		public RERSetFloatingObjectTightTextWrapTypeCommand() { }
		/// <summary>
		/// Forwards the given ribbon item size to the base. The parameterless form is the one the
		/// text wrap drop-down calls.
		/// </summary>
		public RERSetFloatingObjectTightTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
