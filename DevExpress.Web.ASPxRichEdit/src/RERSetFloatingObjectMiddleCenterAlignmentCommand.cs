/*
 * Toggle item sending SetFloatingObjectMiddleCenterAlignment. It is the fifth entry in the
 * alignment drop-down, the center cell of its three-by-three order, and is labelled by the
 * XtraRichEdit ribbon caption and description strings.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERSetFloatingObjectMiddleCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.SetFloatingObjectMiddleCenterAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_SetFloatingObjectMiddleCenterAlignment); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_SetFloatingObjectMiddleCenterAlignment); } }
		protected override string DefaultAccessKey { get { return "MC"; } }
		protected override string ImageName { get { return "AlignFloatingObjectMiddleCenter"; } }
		public RERSetFloatingObjectMiddleCenterAlignmentCommand() { }
		/// <summary>
		/// The size overload forwards the ribbon item size to the base. The alignment drop-down
		/// creates this item with the parameterless constructor.
		/// </summary>
		public RERSetFloatingObjectMiddleCenterAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
}
