/*
 * Drop-down toggle item that sends SetFloatingObjectBehindTextWrapType. It is sixth in the text
 * wrap drop-down, and its caption and tooltip are the matching XtraRichEdit ribbon strings.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectBehindTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectBehindTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectBehindTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectBehindTextWrapType); } }
		protected override string DefaultAccessKey { get { return "BT"; } }
		protected override string ImageName { get { return "TextWrapBehind"; } }
		public RERSetFloatingObjectBehindTextWrapTypeCommand() { }
		/// <summary>
		/// The size overload passes the ribbon item size to the base. The text wrap drop-down
		/// itself uses the parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectBehindTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
