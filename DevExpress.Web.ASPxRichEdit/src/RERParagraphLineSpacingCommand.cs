/*
 * Builds the line spacing drop-down from a parent command and its child items. The parent's own
 * Command is RichEditClientCommand.None, and its FillItems adds seven child commands to its Items
 * collection. Three children derive from RERDropDownToggleCommandBase and send the single,
 * one-and-a-half and double paragraph spacing commands. The add-spacing-before and
 * add-spacing-after children derive from RERDropDownCommandBase and carry access keys "B" and "A".
 * The parent is icon-only, uses access key "K" and the "LineSpacing" image, and returns false for
 * DefaultDropDownMode.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using DevExpress.Web;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERParagraphLineSpacingCommand
	/// <summary>
	/// Its own Command is None; the spacing actions come from the children added in FillItems.
	/// </summary>
	public class RERParagraphLineSpacingCommand : RERDropDownCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.None; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemLineSpacingCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemLineSpacingHint); } }
		protected override string DefaultAccessKey { get { return "K"; } }
		protected override string ImageName { get { return "LineSpacing"; } }
		/// <summary>
		/// Fixed to false for every instance; no member here changes it.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERParagraphLineSpacingCommand() {
		}
		public RERParagraphLineSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
		/// <summary>
		/// Adds seven newly created children on each call, in the order written; Items is not
		/// cleared first, so a second call on the same instance would add a second set. The
		/// children are built with parameterless constructors, so none receives the parent's
		/// RibbonItemSize.
		/// </summary>
		protected internal override void FillItems() {
			this.Items.Add(new RERSetSingleParagraphSpacingCommand());
			this.Items.Add(new RERSetSesquialteralParagraphSpacingCommand());
			this.Items.Add(new RERSetDoubleParagraphSpacingCommand());
			// The add-before and add-after items follow the three fixed-spacing toggles, and the
			// two remove items end the list.
			this.Items.Add(new RERAddSpacingBeforeParagraphCommand());
			this.Items.Add(new RERAddSpacingAfterParagraphCommand());
			this.Items.Add(new RERRemoveSpacingBeforeParagraphCommand());
			this.Items.Add(new RERRemoveSpacingAfterParagraphCommand());
		}
	}
	#endregion
	#region RERSetSingleParagraphSpacingCommand
	/// <summary>
	/// The single spacing choice. It overrides only the command, caption and hint, so ShowText,
	/// access key and image come from RERDropDownToggleCommandBase.
	/// </summary>
	public class RERSetSingleParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSingleParagraphSpacing; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemSingleParagraphSpacingCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemSingleParagraphSpacingHint); } }
		public RERSetSingleParagraphSpacingCommand() {
		}
		public RERSetSingleParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERSetSesquialteralParagraphSpacingCommand
	/// <summary>
	/// The one-and-a-half spacing choice. The client command is named
	/// SetSesquialteralParagraphSpacing, while its localizer ids use OneAndHalf.
	/// </summary>
	public class RERSetSesquialteralParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetSesquialteralParagraphSpacing; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemOneAndHalfParagraphSpacingCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemOneAndHalfParagraphSpacingHint); } }
		public RERSetSesquialteralParagraphSpacingCommand() {
		}
		public RERSetSesquialteralParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERSetDoubleParagraphSpacingCommand
	/// <summary>
	/// The double spacing choice, built like the single spacing item.
	/// </summary>
	public class RERSetDoubleParagraphSpacingCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.SetDoubleParagraphSpacing; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemDoubleParagraphSpacingCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemDoubleParagraphSpacingHint); } }
		public RERSetDoubleParagraphSpacingCommand() {
		}
		public RERSetDoubleParagraphSpacingCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERAddSpacingBeforeParagraphCommand
	/// <summary>
	/// A plain drop-down item, not a toggle like the three spacing choices above. It declares
	/// access key "B" but no image name.
	/// </summary>
	public class RERAddSpacingBeforeParagraphCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.AddSpacingBeforeParagraph; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemAddSpaceBeforeParagraphCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemAddSpaceBeforeParagraphHint); } }
		protected override string DefaultAccessKey { get { return "B"; } }
		public RERAddSpacingBeforeParagraphCommand() {
		}
		public RERAddSpacingBeforeParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERAddSpacingAfterParagraphCommand
	/// <summary>
	/// Counterpart of the add-before item, using AddSpacingAfterParagraph and access key "A".
	/// </summary>
	public class RERAddSpacingAfterParagraphCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.AddSpacingAfterParagraph; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemAddSpaceAfterParagraphCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemAddSpaceAfterParagraphHint); } }
		protected override string DefaultAccessKey { get { return "A"; } }
		public RERAddSpacingAfterParagraphCommand() {
		}
		/// <summary>
		/// Passes the size to the base. FillItems does not use this constructor.
		/// </summary>
		public RERAddSpacingAfterParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
