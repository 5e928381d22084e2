/*
 * Defines three icon-only toggle commands for lists, bound to the client commands
 * ToggleBulletedListItem, ToggleNumberingListItem and ToggleMultilevelListItem. Each derives from
 * RERToggleButtonCommandBase and supplies only fixed values: a caption and hint fetched from the
 * rich edit localizer on every read, a one-letter access key, and an image name. None of them
 * overrides GetSubGroupName, unlike the indent, alignment and font style commands, so whatever the
 * base returns applies. Every class has a parameterless constructor and one that hands a
 * RibbonItemSize to the base.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERBulletedListCommand
	public class RERBulletedListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleBulletedListItem; } }
		/// <summary>
		/// The caption and hint are looked up each time they are read, not stored at construction,
		/// so they follow whatever strings the localizer currently returns.
		/// </summary>
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemBulletedListCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemBulletedListHint); } }
		protected override string DefaultAccessKey { get { return "U"; } }
		protected override string ImageName { get { return "ListBullets"; } }
		public RERBulletedListCommand() {
		}
		public RERBulletedListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERNumberingListCommand
	/// <summary>
	/// Same shape as the bulleted command. Only the client command, string ids, access key "N" and
	/// image differ.
	/// </summary>
	public class RERNumberingListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleNumberingListItem; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemNumberingListCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemNumberingListHint); } }
		protected override string DefaultAccessKey { get { return "N"; } }
		protected override string ImageName { get { return "ListNumbers"; } }
		public RERNumberingListCommand() {
		}
		public RERNumberingListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERMultilevelListCommand
	/// <summary>
	/// The third list toggle. Its access key "M" differs from the "U" and "N" of the other two.
	/// </summary>
	public class RERMultilevelListCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleMultilevelListItem; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemMultilevelListCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemMultilevelListHint); } }
		protected override string DefaultAccessKey { get { return "M"; } }
		protected override string ImageName { get { return "ListMultilevel"; } }
		public RERMultilevelListCommand() {
		}
		/// <summary>
		/// Forwards the size unchanged to the base constructor, like the other list commands.
		/// </summary>
		public RERMultilevelListCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
