/*
 * Toggle item sending SetFloatingObjectTopLeftAlignment. It is the first entry the alignment
 * drop-down adds, the top-left cell of its grid order, and is labelled by XtraRichEdit ribbon
 * strings.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectTopLeftAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectTopLeftAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectTopLeftAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectTopLeftAlignment); } }
		protected override string DefaultAccessKey { get { return "TL"; } }
		protected override string ImageName { get { return "AlignFloatingObjectTopLeft"; } }
		public RERSetFloatingObjectTopLeftAlignmentCommand() { }
		/// <summary>
		/// The size overload passes the ribbon item size to the base. The alignment drop-down calls
		/// the parameterless form.
		/// </summary>
		public RERSetFloatingObjectTopLeftAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
