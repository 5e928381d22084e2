/*
 * Ribbon combo box that sends ChangeFloatingObjectOutlineWidth and supplies a fixed list of ten
 * outline widths, each captioned in points and carrying an integer value.
 */
using System.Text;
using DevExpress.Web.ASPxRichEdit.Internal;
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
using DevExpress.XtraRichEdit.Utils;
namespace DevExpress.Web.ASPxRichEdit {
	public class RERChangeFloatingObjectOutlineWidthCommand : RERComboBoxCommandBase {
		protected override RichEditClientCommand Command { get { return RichEditClientCommand.ChangeFloatingObjectOutlineWidth; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonCaption_ChangeFloatingObjectOutlineWidth); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonDescription_ChangeFloatingObjectOutlineWidth); } }
		protected override string DefaultAccessKey { get { return "W"; } }
		public RERChangeFloatingObjectOutlineWidthCommand() { }
		/// <summary>
		/// The list is built only when Items is null or empty. Otherwise null is returned instead
		/// of a second list.
		/// </summary>
		protected override ListEditItemCollection DefaultItems { get { return ((Items == null || Items.Count == 0) ? GetItems() : null); } }
		/// <summary>
		/// Virtual so that a subclass can supply its own collection type, which GetItems then
		/// fills.
		/// </summary>
		protected virtual ListEditItemCollection CreateItemsCollection() { return new ListEditItemCollection(); }
		protected ListEditItemCollection GetItems() {
			ListEditItemCollection result = CreateItemsCollection();
			// Each value is the width in points times 20, so 0.25 pt gives 5 and 4.5 pt gives 90.
			result.Add("0 pt", 0);
			result.Add("0.25 pt", 5);
			result.Add("0.5 pt", 10);
			result.Add("0.75 pt", 15);
			result.Add("1 pt", 20);
			result.Add("1.5 pt", 30);
			result.Add("2.25 pt", 45);
			result.Add("3 pt", 60);
			result.Add("4.5 pt", 90);
			result.Add("6 pt", 120);
			return result;
		}
	}
}
