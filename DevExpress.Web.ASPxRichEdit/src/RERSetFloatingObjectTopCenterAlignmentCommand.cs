/*
 * Toggle item sending SetFloatingObjectTopCenterAlignment. It is the second entry in the alignment
 * drop-down, the middle of the top row, and its caption and tooltip come from the XtraRichEdit
 * localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectTopCenterAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectTopCenterAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectTopCenterAlignment); } }
		protected override string DefaultAccessKey { get { return "TC"; } }
		protected override string ImageName { get { return "AlignFloatingObjectTopCenter"; } }
		public RERSetFloatingObjectTopCenterAlignmentCommand() { }
		/// <summary>
		/// Forwards the ribbon item size to the base. The alignment drop-down instead uses the
		/// parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectTopCenterAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
