/*
 * Ribbon drop-down for choosing how text wraps around a floating object. It has no client command
 * of its own (None) and holds eight sub-commands. The first seven are wrap-type toggles: inline,
 * square, tight, through, top and bottom, behind, and in front of text. The last opens the layout
 * options form. DefaultDropDownMode is false, and the caption and tooltip come from the
 * XtraRichEdit localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
using DevExpress.Web.ASPxRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectTextWrapTypeCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ChangeFloatingObjectTextWrapType); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ChangeFloatingObjectTextWrapType); } }
		protected override string DefaultAccessKey { get { return "TW"; } }
		protected override string ImageName { get { return "FloatingObjectTextWrapType"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERChangeFloatingObjectTextWrapTypeCommand() { }
		public RERChangeFloatingObjectTextWrapTypeCommand(RibbonItemSize size) : base(size) { }
		protected internal override void FillItems() {
			Items.Add(new RERSetFloatingObjectInlineTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectSquareTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectTightTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectThroughTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectTopAndBottomTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectBehindTextWrapTypeCommand());
			Items.Add(new RERSetFloatingObjectInFrontOfTextWrapTypeCommand());
			// Added last and constructed with BeginGroup set, so it opens its own group below the
			// wrap types. The same class also ends the alignment drop-down.
			Items.Add(new RERShowLayoutOptionsFormCommand());
		}
	}
}
