/*
 * Defines an icon-only toggle command that sends the client ToggleShowWhitespace command, with
 * localized caption and hint, access key "8" and the "ShowHidden" image. It declares no subgroup
 * name and holds no fields. It offers a parameterless constructor plus one that forwards a
 * RibbonItemSize to RERToggleButtonCommandBase.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERShowWhitespaceCommand
	public class RERShowWhitespaceCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleShowWhitespace; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemShowWhitespaceCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemShowWhitespaceHint); } }
		/// <summary>
		/// The key is the digit character "8" returned as a string, not a number.
		/// </summary>
		protected override string DefaultAccessKey { get { return "8"; } }
		protected override string ImageName { get { return "ShowHidden"; } }
		public RERShowWhitespaceCommand() {
		}
		public RERShowWhitespaceCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
