/*
 * Defines six icon-only toggle commands for character formatting, each sending one client command:
 * ToggleFontBold, ToggleFontItalic, ToggleFontUnderline, ToggleFontStrikeout,
 * ToggleFontSuperscript or ToggleFontSubscript. Bold, italic, underline and strikeout return the
 * subgroup name "Style", while superscript and subscript return "Script", so the six report two
 * group names. Access keys run through the digits "1" to "6" in that same order. Captions and
 * hints are fetched from the rich edit localizer on each read. Every class offers a parameterless
 * constructor and one that forwards a RibbonItemSize to the base.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontBoldCommand
	/// <summary>
	/// The bold toggle holds no fields, so everything beyond these constant and localized values
	/// comes from RERToggleButtonCommandBase.
	/// </summary>
	public class RERFontBoldCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontBold; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemBoldCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemBoldHint); } }
		/// <summary>
		/// Keys "1" to "4" belong to the Style commands, and "5" and "6" belong to the Script
		/// commands.
		/// </summary>
		protected override string DefaultAccessKey { get { return "1"; } }
		protected override string ImageName { get { return "Bold"; } }
		/// <summary>
		/// Italic, underline and strikeout return the same literal, so the four report one subgroup
		/// name only while all four stay spelled alike.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontBoldCommand() {
		}
		public RERFontBoldCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERFontItalicCommand
	/// <summary>
	/// The italic toggle, built like the bold command with key "2".
	/// </summary>
	public class RERFontItalicCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontItalic; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemItalicCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemItalicHint); } }
		protected override string DefaultAccessKey { get { return "2"; } }
		protected override string ImageName { get { return "Italic"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontItalicCommand() {
		}
		public RERFontItalicCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERFontUnderlineCommand
	/// <summary>
	/// The underline toggle, built like the bold command with key "3".
	/// </summary>
	public class RERFontUnderlineCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontUnderline; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemUnderlineCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemUnderlineHint); } }
		protected override string DefaultAccessKey { get { return "3"; } }
		protected override string ImageName { get { return "Underline"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontUnderlineCommand() {
		}
		public RERFontUnderlineCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERFontStrikeoutCommand
	/// <summary>
	/// The strikeout toggle, the last command in the Style group, with key "4".
	/// </summary>
	public class RERFontStrikeoutCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontStrikeout; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemStrikeoutCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemStrikeoutHint); } }
		protected override string DefaultAccessKey { get { return "4"; } }
		protected override string ImageName { get { return "Strikeout"; } }
		protected override string GetSubGroupName() {
			return "Style";
		}
		public RERFontStrikeoutCommand() {
		}
		public RERFontStrikeoutCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERFontSuperscriptCommand
	/// <summary>
	/// The superscript toggle, the first of the two commands in the Script subgroup.
	/// </summary>
	public class RERFontSuperscriptCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSuperscript; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemSuperscriptCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemSuperscriptHint); } }
		protected override string DefaultAccessKey { get { return "5"; } }
		protected override string ImageName { get { return "Superscript"; } }
		/// <summary>
		/// Matches the subscript command's literal, so both report the Script subgroup rather than
		/// Style.
		/// </summary>
		protected override string GetSubGroupName() {
			return "Script";
		}
		public RERFontSuperscriptCommand() {
		}
		public RERFontSuperscriptCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERFontSubscriptCommand
	/// <summary>
	/// The subscript toggle, paired with superscript, with key "6".
	/// </summary>
	public class RERFontSubscriptCommand : RERToggleButtonCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ToggleFontSubscript; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemSubscriptCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemSubscriptHint); } }
		protected override string DefaultAccessKey { get { return "6"; } }
		protected override string ImageName { get { return "Subscript"; } }
		protected override string GetSubGroupName() {
			return "Script";
		}
		public RERFontSubscriptCommand() {
		}
		/// <summary>
		/// Hands the size to the base constructor; like every constructor in this file, it runs no
		/// code of its own.
		/// </summary>
		public RERFontSubscriptCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
