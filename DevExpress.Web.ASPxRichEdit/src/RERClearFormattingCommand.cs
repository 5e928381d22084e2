/*
 * Defines the ribbon button that sends the client ClearFormatting command. Its overrides supply an
 * icon-only flag, a caption and hint fetched from the rich edit localizer on every read, access
 * key "E" and the image name "ClearFormatting".
 */
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERClearFormattingCommand
	public class RERClearFormattingCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ClearFormatting; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarItemClearFormattingCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarItemClearFormattingHint); } }
		protected override string DefaultAccessKey { get { return "E"; } }
		protected override string ImageName { get { return "ClearFormatting"; } }
		public RERClearFormattingCommand() {
		}
		/// <summary>
		/// Passes the size to the base constructor. The parameterless constructor above runs no
		/// code of its own either.
		/// </summary>
		public RERClearFormattingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
