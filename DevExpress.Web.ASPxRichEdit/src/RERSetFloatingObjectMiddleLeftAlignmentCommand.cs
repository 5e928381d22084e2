/*
 * Toggle item sending SetFloatingObjectMiddleLeftAlignment. It is the fourth entry in the
 * alignment drop-down, the first of the middle row, and takes its caption and tooltip from the
 * XtraRichEdit localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectMiddleLeftAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectMiddleLeftAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectMiddleLeftAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectMiddleLeftAlignment); } }
		protected override string DefaultAccessKey { get { return "ML"; } }
		protected override string ImageName { get { return "AlignFloatingObjectMiddleLeft"; } }
		public RERSetFloatingObjectMiddleLeftAlignmentCommand() { }
		/// <summary>
		/// Forwards the ribbon item size to the base. The alignment drop-down uses the
		/// parameterless form.
		/// </summary>
		public RERSetFloatingObjectMiddleLeftAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
