using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERRemoveSpacingBeforeParagraphCommand
	/// <summary>
	/// Plain drop-down item of the line-spacing menu that removes the space before the paragraph,
	/// the counterpart of RERAddSpacingBeforeParagraphCommand.
	/// </summary>
	public class RERRemoveSpacingBeforeParagraphCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.RemoveSpacingBeforeParagraph; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemRemoveSpaceBeforeParagraphCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemRemoveSpaceBeforeParagraphHint); } }
		public RERRemoveSpacingBeforeParagraphCommand() {
		}
		public RERRemoveSpacingBeforeParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
	#region RERRemoveSpacingAfterParagraphCommand
	/// <summary>
	/// Plain drop-down item that removes the space after the paragraph, the counterpart of
	/// RERAddSpacingAfterParagraphCommand.
	/// </summary>
	public class RERRemoveSpacingAfterParagraphCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.RemoveSpacingAfterParagraph; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemRemoveSpaceAfterParagraphCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.DropDownItemRemoveSpaceAfterParagraphHint); } }
		public RERRemoveSpacingAfterParagraphCommand() {
		}
		public RERRemoveSpacingAfterParagraphCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
