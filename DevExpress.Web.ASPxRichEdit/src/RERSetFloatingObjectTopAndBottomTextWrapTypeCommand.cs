/*
 * Toggle item sending SetFloatingObjectTopAndBottomTextWrapType. It is fifth in the text wrap
 * drop-down, before the behind and in-front entries, and takes its caption and tooltip from the
 * XtraRichEdit localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopAndBottomTextWrapTypeCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectTopAndBottomTextWrapType; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectTopAndBottomTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectTopAndBottomTextWrapType); } }
		protected override string DefaultAccessKey { get { return "TB"; } }
		protected override string ImageName { get { return "TextWrapTopAndBottom"; } }
		public RERSetFloatingObjectTopAndBottomTextWrapTypeCommand() { }
		/// <summary>
		/// Hands the ribbon item size to the base. The text wrap drop-down builds this item through
		/// the parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectTopAndBottomTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
	}
}
