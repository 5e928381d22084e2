/*
 * Toggle item that sends ShowLayoutOptionsForm. It is added last in both the alignment and the
 * text wrap drop-downs, and its caption and tooltip come from the XtraRichEdit localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERShowLayoutOptionsFormCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.ShowLayoutOptionsForm; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ShowLayoutOptionsForm); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ShowLayoutOptionsForm); } }
		protected override string DefaultAccessKey { get { return "L"; } }
		protected override string ImageName { get { return "FloatingObjectLayoutOptions"; } }
		public RERShowLayoutOptionsFormCommand() {
			// Set in both constructors so that, whichever one is used, the item starts a new group
			// after the entries above it.
			BeginGroup = true;
		}
		public RERShowLayoutOptionsFormCommand(RibbonItemSize size) : base(size) {
			BeginGroup = true;
		}
	}
}
