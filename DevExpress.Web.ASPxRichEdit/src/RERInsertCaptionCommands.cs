using DevExpress.XtraRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit {
	#region RERInsertTablesCaptionCommand (ribbon)
	/// <summary>
	/// Inserts a table caption field through CreateTableCaptionField. It is the second entry under
	/// the caption parent, after figures.
	/// </summary>
	public class RERInsertTablesCaptionCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.CreateTableCaptionField; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertTableMenuItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertTableMenuItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		protected override string ImageName { get { return "InsertTableCaption"; } }
		public RERInsertTablesCaptionCommand() { }
		public RERInsertTablesCaptionCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERInsertEquationsCaptionCommand (ribbon)
	/// <summary>
	/// Inserts an equation caption field through CreateEquationCaptionField. It is the last entry
	/// under the caption parent.
	/// </summary>
	public class RERInsertEquationsCaptionCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.CreateEquationCaptionField; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertEquationMenuItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertEquationMenuItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "E"; } }
		protected override string ImageName { get { return "InsertEquationCaption"; } }
		public RERInsertEquationsCaptionCommand() { }
		public RERInsertEquationsCaptionCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
}
