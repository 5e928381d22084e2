/*
 * Defines the ribbon color command bound to the client ChangeFontForeColor command, with access
 * key "FC", the "FontColor" image and the "Color" subgroup name. Its automatic picker item uses a
 * localized "automatic" caption, Color.Black as the automatic color, and a value string derived
 * from Color.Empty.
 */
using DevExpress.Web.ASPxRichEdit.Internal;
using System.Drawing;
using DevExpress.XtraRichEdit.Localization;
using StringIdLocalizer = DevExpress.XtraRichEdit.Localization.XtraRichEditLocalizer;
using XtraRichEditStringId = DevExpress.XtraRichEdit.Localization.XtraRichEditStringId;
using RichEditExtensionsStringId = DevExpress.XtraRichEdit.Localization.RichEditExtensionsStringId;
using RichEditExtensionsStringLocalizer = DevExpress.XtraRichEdit.Localization.RichEditExtensionsLocalizer;

namespace DevExpress.Web.ASPxRichEdit {
	#region RERFontColorCommand
	public class RERFontColorCommand : RERColorCommandBase {
		protected override bool ShowText { get { return false; } }
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand.ChangeFontForeColor; } }
		protected override string DefaultText { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemFontColorCaption); } }
		protected override string DefaultToolTip { get { return StringIdLocalizer.GetString(XtraRichEditStringId.BarButtonItemFontColorHint); } }
		protected override string DefaultAccessKey { get { return "FC"; } }
		protected override string ImageName { get { return "FontColor"; } }
		protected override string GetSubGroupName() {
			return "Color";
		}
		protected override string DefaultAutomaticColorItemCaption { get { return RichEditExtensionsStringLocalizer.GetString(RichEditExtensionsStringId.PickerItemColorAutomatic); } }
		/// <summary>
		/// This is returned as a Color object, while the automatic item's value is a separate
		/// string property below.
		/// </summary>
		protected override Color DefaultAutomaticColor { get { return Color.Black; } }
		/// <summary>
		/// Color.Empty has all four channels at zero, so ToOle yields 0 and the value is the string
		/// "0".
		/// </summary>
		protected override string DefaultAutomaticColorItemValue { 
			get { 
				string result = ColorTranslator.ToOle(Color.Empty).ToString();
				return result;
			} 
		}
		public RERFontColorCommand() {
		}
		/// <summary>
		/// Forwards the size unchanged to the base constructor.
		/// </summary>
		public RERFontColorCommand(RibbonItemSize size)
			: base(size) {
		}
	}
	#endregion
}
