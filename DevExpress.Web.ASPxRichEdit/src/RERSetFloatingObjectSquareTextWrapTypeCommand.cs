/*
 * Toggle item sending SetFloatingObjectSquareTextWrapType. It is second in the text wrap
 * drop-down, after the inline entry, and its caption and tooltip come from the XtraRichEdit
 * localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectSquareTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectSquareTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectSquareTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectSquareTextWrapType); } }
		protected override string DefaultAccessKey { get { return "S"; } }
		protected override string ImageName { get { return "TextWrapSquare"; } }
		public RERSetFloatingObjectSquareTextWrapTypeCommand() { }
		/// <summary>
		/// The size overload only forwards the ribbon item size to the base. The text wrap
		/// drop-down uses the parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectSquareTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
