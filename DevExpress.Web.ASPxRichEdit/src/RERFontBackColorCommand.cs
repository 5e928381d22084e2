/*
 * Defines the ribbon color command bound to the client ChangeFontBackColor command, with access
 * key "I", the "Highlight" image and the subgroup name "Color", which the font color command also
 * returns. It supplies the picker's automatic item as a localized "none" caption and a value
 * string computed from Color.Transparent.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using System.Drawing;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontBackColorCommand
	public class RERFontBackColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontBackColor; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemFontBackColorCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemFontBackColorHint); } }
		protected override string DefaultAccessKey { get { return "I"; } }
		protected override string ImageName { get { return "Highlight"; } }
		protected override string GetSubGroupName() {
			return "Color";
		}
		protected override string DefaultAutomaticColorItemCaption { get { return RichEditExtensionsStringLocalizer.GetString(RichEditExtensionsStringId.PickerItemColorNone); } }
		/// <summary>
		/// ColorTranslator.ToOle keeps only red, green and blue, packed as R + G*256 + B*65536, and
		/// drops alpha. Transparent's channels 255, 255, 255 therefore give 16777215, which is
		/// returned as text.
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { 
			get {
				string result = ColorTranslator.ToOle(Color.Transparent).ToString();
				return result;
			} 
		}
		/// <summary>
		/// This is the only constructor declared, so no RibbonItemSize can be passed to this
		/// command.
		/// </summary>
		public RERFontBackColorCommand() {
		}
	}
	#endregion
}
