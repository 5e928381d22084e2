/*
 * Defines four icon-only toggle commands for paragraph alignment, each bound to one client
 * command: ToggleParagraphAlignmentLeft, Center, Right or Justify. All four return the subgroup
 * name "Align" and use the two-letter access keys "AL", "AC", "AR" and "AJ". Captions and hints
 * come from localizer string ids fetched on every read. The classes hold no fields; each has a
 * parameterless constructor and one that passes a RibbonItemSize on to RERToggleButtonCommandBase.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERAlignLeftCommand
	/// <summary>
	/// Handles left alignment; it is the first of four classes that differ only in the constants
	/// they return.
	/// </summary>
	public class RERAlignLeftCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		/// <summary>
		/// This is the only member of the class that names a RichEditClientCommand. Swapping the
		/// enum value rebinds the button while its caption and image stay as they are.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentLeft; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentLeftCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentLeftHint); } }
		/// <summary>
		/// All four alignment keys start with "A" and differ only in the second letter.
		/// </summary>
		protected override string DefaultAccessKey { get { return "AL"; } }
		protected override string ImageName { get { return "AlignLeft"; } }
		/// <summary>
		/// Each alignment command returns this same literal; changing it in one class gives that
		/// command a different subgroup name from the rest.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignLeftCommand() {
		}
		public RERAlignLeftCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERAlignCenterCommand
	/// <summary>
	/// Handles center alignment and is built like the left command.
	/// </summary>
	public class RERAlignCenterCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentCenter; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentCenterCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentCenterHint); } }
		protected override string DefaultAccessKey { get { return "AC"; } }
		protected override string ImageName { get { return "AlignCenter"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignCenterCommand() {
		}
		public RERAlignCenterCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERAlignRightCommand
	/// <summary>
	/// Handles right alignment and is built like the left command.
	/// </summary>
	public class RERAlignRightCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentRight; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentRightCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentRightHint); } }
		protected override string DefaultAccessKey { get { return "AR"; } }
		protected override string ImageName { get { return "AlignRight"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignRightCommand() {
		}
		public RERAlignRightCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERAlignJustifyCommand
	/// <summary>
	/// Handles justify alignment and is built like the left command.
	/// </summary>
	public class RERAlignJustifyCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleParagraphAlignmentJustify; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentJustifyCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemParagraphAlignmentJustifyHint); } }
		protected override string DefaultAccessKey { get { return "AJ"; } }
		protected override string ImageName { get { return "AlignJustify"; } }
		protected override string GetSubGroupName() {
			return "Align";
		}
		public RERAlignJustifyCommand() {
		}
		/// <summary>
		/// Passes the size straight to the base. No other setup runs here or in the parameterless
		/// constructor.
		/// </summary>
		public RERAlignJustifyCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
