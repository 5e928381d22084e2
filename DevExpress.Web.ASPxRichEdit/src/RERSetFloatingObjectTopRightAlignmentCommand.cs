/*
 * Toggle item sending SetFloatingObjectTopRightAlignment. It is the third entry in the alignment
 * drop-down, closing the top row, and takes its caption and tooltip from the XtraRichEdit
 * localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectTopRightAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectTopRightAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectTopRightAlignment); } }
		protected override string DefaultAccessKey { get { return "TR"; } }
		protected override string ImageName { get { return "AlignFloatingObjectTopRight"; } }
		public RERSetFloatingObjectTopRightAlignmentCommand() { }
		/// <summary>
		/// Passes the requested ribbon item size to the base. The alignment drop-down uses the
		/// parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectTopRightAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
