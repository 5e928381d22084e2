/*
 * Defines two icon-only ribbon buttons that send the client DecreaseIndent and IncreaseIndent
 * commands. They are built the same way and differ only in the command, the localizer string ids,
 * the access keys "AO" and "AI", and the image names. Both return the subgroup name "Indent". Each
 * offers a parameterless constructor and one that forwards a RibbonItemSize to the base.
 */
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERDecreaseIndentCommand
	/// <summary>
	/// Holds no fields. Everything it exposes comes from the constant or localized values its
	/// overrides return.
	/// </summary>
	public class RERDecreaseIndentCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.DecreaseIndent; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemDecreaseIndentCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemDecreaseIndentHint); } }
		protected override string DefaultAccessKey { get { return "AO"; } }
		protected override string ImageName { get { return "IndentDecrease"; } }
		/// <summary>
		/// The increase command returns the same string, so the two report one shared subgroup
		/// name.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Indent";
		}
		public RERDecreaseIndentCommand() {
		}
		public RERDecreaseIndentCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERIncreaseIndentCommand
	/// <summary>
	/// Mirrors the decrease command, but uses the IncreaseIndent client command.
	/// </summary>
	public class RERIncreaseIndentCommand : RERButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.IncreaseIndent; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemIncreaseIndentCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemIncreaseIndentHint); } }
		protected override string DefaultAccessKey { get { return "AI"; } }
		protected override string ImageName { get { return "IndentIncrease"; } }
		protected override string GetSubGroupName() {
			return "Indent";
		}
		public RERIncreaseIndentCommand() {
		}
		public RERIncreaseIndentCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
