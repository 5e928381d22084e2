/*
 * Toggle item sending SetFloatingObjectThroughTextWrapType. It is fourth in the text wrap
 * drop-down, between the tight and top-and-bottom entries, and is labelled from the XtraRichEdit
 * localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectThroughTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectThroughTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectThroughTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectThroughTextWrapType); } }
		protected override string DefaultAccessKey { get { return "TH"; } }
		protected override string ImageName { get { return "TextWrapThrough"; } }
		public RERSetFloatingObjectThroughTextWrapTypeCommand() { }
		/// <summary>
		/// Passes the ribbon item size to the base. The text wrap drop-down creates this item with
		/// the parameterless constructor instead.
		/// </summary>
		public RERSetFloatingObjectThroughTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
