/*
 * Ribbon color command for a floating object's outline. It issues
 * ChangeFloatingObjectOutlineColor, displays text with its image, and defines its automatic
 * entry's caption and value the same way as the fill color command.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
using System.Drawing;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectOutlineColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return true; } }
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.ChangeFloatingObjectOutlineColor; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ChangeFloatingObjectOutlineColor); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ChangeFloatingObjectOutlineColor); } }
		protected override string DefaultAccessKey { get { return "SA"; } }
		protected override string ImageName { get { return "FloatingObjectOutlineColor"; } }
		protected override string DefaultAutomaticColorItemCaption { get { return RichEditExtensionsLocalizer.GetString(RichEditExtensionsStringId.Automatic); } }
		/// <summary>
		/// The automatic value is the decimal OLE integer of Color.Transparent. With alpha
		/// discarded it comes out as 16777215, identical to white.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { get { return ColorTranslator.ToOle(Color.Transparent).ToString(); } }
		public RERChangeFloatingObjectOutlineColorCommand() { }
		public RERChangeFloatingObjectOutlineColorCommand(RibbonItemSize size) : base(size) { }
	}
}
