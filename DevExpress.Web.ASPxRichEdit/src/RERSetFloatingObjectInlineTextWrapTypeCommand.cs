/*
 * Toggle item that sends SetFloatingObjectInlineTextWrapType and is placed first in the text wrap
 * drop-down.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Web.ASPxRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectInlineTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectInlineTextWrapType; } }
		/// <summary>
		/// Unlike the other wrap items, both text and tooltip come from the ASPxRichEdit
		/// localizer's LayoutOptions_Inline string, so the two are identical.
		/// </summary>
		protected override string DefaultText { get { return ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Inline); } }
		protected override string DefaultToolTip { get { return ASPxRichEditLocalizer.GetString(ASPxRichEditStringId.LayoutOptions_Inline); } }
		protected override string DefaultAccessKey { get { return "I"; } }
		protected override string ImageName { get { return "TextWrapInline"; } }
		public RERSetFloatingObjectInlineTextWrapTypeCommand() { }
		public RERSetFloatingObjectInlineTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
