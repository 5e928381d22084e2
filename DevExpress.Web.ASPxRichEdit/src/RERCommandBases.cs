namespace DevExpress.Web.ASPxRichEdit {
	using System.Collections.Generic;
	using System.Drawing;
	using DevExpress.Web;
	using DevExpress.Web.ASPxRichEdit.Internal;
	/// <summary>
	/// Base of every ribbon command: the client command it sends and the caption, tooltip, access
	/// key, image, sub-group and text visibility the ribbon shows for it. The size constructor lets
	/// a group pick the item size; the parameterless one keeps the item's default size.
	/// </summary>
	public abstract class RERButtonCommandBase : RibbonItemBase {
		protected RERButtonCommandBase() {
		}
		protected RERButtonCommandBase(RibbonItemSize size) {
			Size = size;
		}
		protected abstract RichEditClientCommand Command { get; }
		protected virtual string DefaultText { get { return string.Empty; } }
		protected virtual string DefaultToolTip { get { return string.Empty; } }
		protected virtual string DefaultAccessKey { get { return string.Empty; } }
		protected virtual string ImageName { get { return string.Empty; } }
		protected virtual bool ShowText { get { return true; } }
		protected virtual string GetSubGroupName() {
			return string.Empty;
		}
	}
	/// <summary>
	/// A button that shows a pressed state.
	/// </summary>
	public abstract class RERToggleButtonCommandBase : RERButtonCommandBase {
		protected RERToggleButtonCommandBase() {
		}
		protected RERToggleButtonCommandBase(RibbonItemSize size)
			: base(size) {
		}
	}
	/// <summary>
	/// A button with a list of items, which FillItems adds. In drop-down mode the button itself
	/// only opens the list.
	/// </summary>
	public abstract class RERDropDownCommandBase : RERButtonCommandBase {
		readonly List<RibbonItemBase> items = new List<RibbonItemBase>();
		protected RERDropDownCommandBase() {
		}
		protected RERDropDownCommandBase(RibbonItemSize size)
			: base(size) {
		}
		protected virtual bool DefaultDropDownMode { get { return true; } }
		public List<RibbonItemBase> Items { get { return items; } }
		protected internal virtual void FillItems() {
		}
	}
	/// <summary>
	/// A list item that shows a checked state.
	/// </summary>
	public abstract class RERDropDownToggleCommandBase : RERDropDownCommandBase {
		protected RERDropDownToggleCommandBase() {
		}
		protected RERDropDownToggleCommandBase(RibbonItemSize size)
			: base(size) {
		}
	}
	/// <summary>
	/// A colour picker with an automatic entry: its caption, the colour of its swatch and the value
	/// sent when it is picked.
	/// </summary>
	public abstract class RERColorCommandBase : RERButtonCommandBase {
		protected RERColorCommandBase() {
		}
		protected RERColorCommandBase(RibbonItemSize size)
			: base(size) {
		}
		protected virtual string DefaultAutomaticColorItemCaption { get { return string.Empty; } }
		protected virtual Color DefaultAutomaticColor { get { return Color.Empty; } }
		protected virtual string DefaultAutomaticColorItemValue { get { return string.Empty; } }
	}
	/// <summary>
	/// A combo box with its configured items and the presets a command offers by default.
	/// </summary>
	public abstract class RERComboBoxCommandBase : RERButtonCommandBase {
		readonly ListEditItemCollection items = new ListEditItemCollection();
		protected RERComboBoxCommandBase() {
		}
		protected RERComboBoxCommandBase(RibbonItemSize size)
			: base(size) {
		}
		public ListEditItemCollection Items { get { return items; } }
		protected virtual ListEditItemCollection DefaultItems { get { return null; } }
	}
}
