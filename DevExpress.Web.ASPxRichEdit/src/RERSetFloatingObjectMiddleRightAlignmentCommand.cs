/*
 * Toggle item sending SetFloatingObjectMiddleRightAlignment. It is the sixth entry in the
 * alignment drop-down, ending the middle row, and its caption and tooltip are the XtraRichEdit
 * ribbon strings of the same name.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectMiddleRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectMiddleRightAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectMiddleRightAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectMiddleRightAlignment); } }
		protected override string DefaultAccessKey { get { return "MR"; } }
		protected override string ImageName { get { return "AlignFloatingObjectMiddleRight"; } }
		public RERSetFloatingObjectMiddleRightAlignmentCommand() { }
		/// <summary>
		/// Hands the requested ribbon item size to the base. The drop-down that lists this item
		/// calls the parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectMiddleRightAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
