/*
 * Ribbon color command that sends ChangeFloatingObjectFillColor to the client and shows its
 * caption beside its image. It supplies the caption and value for its automatic color entry, with
 * the caption taken from the extensions localizer.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
using System.Drawing;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectFillColor : RERColorCommandBase {
		protected override bool ShowText { get { return true; } }
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.ChangeFloatingObjectFillColor; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ChangeFloatingObjectFillColor); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ChangeFloatingObjectFillColor); } }
		protected override string DefaultAccessKey { get { return "SH"; } }
		protected override string ImageName { get { return "FloatingObjectFillColor"; } }
		protected override string DefaultAutomaticColorItemCaption { get { return RichEditExtensionsLocalizer.GetString(RichEditExtensionsStringId.Automatic); } }
		/// <summary>
		/// ToOle packs only red, green and blue, as R + G*256 + B*65536. Transparent's zero alpha
		/// is dropped, so the string is 16777215, the same number opaque white would give.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { get { return ColorTranslator.ToOle(Color.Transparent).ToString(); } }
		public RERChangeFloatingObjectFillColor() { }
		public RERChangeFloatingObjectFillColor(RibbonItemSize size) : base(size) { }
	}
}
