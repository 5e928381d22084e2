/*
 * Ribbon drop-down that groups the floating-object alignment choices. It names no client command
 * of its own (None) and carries the ten sub-commands from FillItems. The first nine are alignment
 * toggles in row order top, middle, bottom, each row going left, center, right, like a
 * three-by-three grid. The tenth opens the layout options form. DefaultDropDownMode is false.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectAlignmentCommand : RERDropDownCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ChangeFloatingObjectAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ChangeFloatingObjectAlignment); } }
		protected override string DefaultAccessKey { get { return "P"; } }
		protected override string ImageName { get { return "FloatingObjectAlignment"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERChangeFloatingObjectAlignmentCommand() { }
		public RERChangeFloatingObjectAlignmentCommand(RibbonItemSize size) : base(size) { }
		protected internal override void FillItems() {
			// This order is the menu order. The last item sets BeginGroup in its constructors,
			// which splits it off from the nine alignments.
			Items.Add(new RERSetFloatingObjectTopLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectTopCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectTopRightAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectMiddleRightAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomLeftAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomCenterAlignmentCommand());
			Items.Add(new RERSetFloatingObjectBottomRightAlignmentCommand());
			Items.Add(new RERShowLayoutOptionsFormCommand());
		}
	}
}
