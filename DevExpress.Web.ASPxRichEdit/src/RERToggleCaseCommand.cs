/*
 * Defines a drop-down ribbon command bound to the client ToggleTextCase command, with a localized
 * caption and hint and access key "T". It overrides none of ShowText, ImageName, GetSubGroupName
 * or FillItems, so all of those come from RERDropDownCommandBase.
 */
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERToggleCaseCommand
	public class RERToggleCaseCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleTextCase; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemChangeCaseCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemChangeCaseHint); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		public RERToggleCaseCommand() {
		}
		/// <summary>
		/// Forwards the size unchanged to the base constructor.
		/// </summary>
		public RERToggleCaseCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
