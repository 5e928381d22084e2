/*
 * Declares ribbon command items for the web rich edit control. Each class ties one
 * Internal.RichEditClientCommand value to a caption and tooltip fetched from
 * XtraRichEditLocalizer, a fixed access key and usually an image name, all by overriding
 * properties of one of three bases. RERButtonCommandBase is used for plain buttons,
 * RERDropDownCommandBase for menu entries and RERDropDownToggleCommandBase for toggle entries.
 * Four parent classes set Command to None and build their submenu in FillItems from child command
 * instances, in a fixed order. Every class has a parameterless constructor and one that forwards a
 * RibbonItemSize to its base.
 */
using DevExpress.XtraRichEdit.Commands;
using DevExpress.XtraRichEdit.Localization;
namespace DevExpress.Web.ASPxRichEdit {
	#region RERSetFloatingObjectBottomLeftAlignmentCommand (ribbon)
	/// <summary>
	/// Toggle entry for bottom-left placement of a floating object. It and the two bottom alignment
	/// classes after it differ only in the command value, the two localizer ids, the access key and
	/// the image name. A further position would need the same five overrides.
	/// </summary>
	public class RERSetFloatingObjectBottomLeftAlignmentCommand : RERDropDownToggleCommandBase {
		/// <summary>
		/// The return type is spelled out in full while the body uses
		/// Internal.RichEditClientCommand. Both name the same enum, because the short form resolves
		/// through the enclosing DevExpress.Web.ASPxRichEdit namespace.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetFloatingObjectBottomLeftAlignment; } }
		/// <summary>
		/// Looked up through the localizer on every read and never cached. The caption therefore
		/// reflects the localizer state at the moment the property is read, not at the moment the
		/// item was constructed.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomLeftAlignmentItem); } }
		/// <summary>
		/// Uses the caption's id with the _ToolTip suffix, which keeps caption and tooltip paired.
		/// The same pattern holds in every class here.
		/// </summary>
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomLeftAlignmentItem_ToolTip); } }
		/// <summary>
		/// A literal that is not localized, unlike the caption and tooltip. The other two bottom
		/// alignment entries use "BC" and "BR", so the keys differ only in their second letter.
		/// </summary>
		protected override string DefaultAccessKey { get { return "BL"; } }
		/// <summary>
		/// The image is named by a plain string. The compiler does not check it against any image
		/// set, so the string must be kept exactly in step with the image's name.
		/// </summary>
		protected override string ImageName { get { return "AlignFloatingObjectBottomLeft"; } }
		/// <summary>
		/// Leaves sizing to the base class's parameterless constructor. The parent classes use this
		/// form when they create their children.
		/// </summary>
		public RERSetFloatingObjectBottomLeftAlignmentCommand() { }
		/// <summary>
		/// Passes the requested size straight to the base without checking it. Every class in this
		/// namespace follows the same two-constructor pattern.
		/// </summary>
		public RERSetFloatingObjectBottomLeftAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectBottomCenterAlignmentCommand (ribbon)
	/// <summary>
	/// Bottom-center counterpart of the toggle above. Only its command, localizer ids, the key "BC"
	/// and the image name change.
	/// </summary>
	public class RERSetFloatingObjectBottomCenterAlignmentCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetFloatingObjectBottomCenterAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomCenterAlignmentItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomCenterAlignmentItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "BC"; } }
		protected override string ImageName { get { return "AlignFloatingObjectBottomCenter"; } }
		public RERSetFloatingObjectBottomCenterAlignmentCommand() { }
		public RERSetFloatingObjectBottomCenterAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERSetFloatingObjectBottomRightAlignmentCommand (ribbon)
	/// <summary>
	/// Bottom-right counterpart, with the key "BR". It also derives from the toggle base, like the
	/// other two bottom alignment entries.
	/// </summary>
	public class RERSetFloatingObjectBottomRightAlignmentCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetFloatingObjectBottomRightAlignment; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomRightAlignmentItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetFloatingObjectBottomRightAlignmentItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "BR"; } }
		protected override string ImageName { get { return "AlignFloatingObjectBottomRight"; } }
		public RERSetFloatingObjectBottomRightAlignmentCommand() { }
		public RERSetFloatingObjectBottomRightAlignmentCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringForwardPlaceholderCommand (ribbon)
	/// <summary>
	/// Parent item for the bring-forward submenu. It shows the bring-forward caption and image, but
	/// the client commands come from the three children that FillItems adds.
	/// </summary>
	public class RERFloatingObjectBringForwardPlaceholderCommand : RERDropDownCommandBase {
		/// <summary>
		/// None means this parent names no client command of its own. Every real stacking action is
		/// carried by a child entry.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.None; } }
		/// <summary>
		/// Uses the same caption id as RERFloatingObjectBringForwardCommand. The parent and its
		/// first child therefore always show identical text.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringForwardItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringForwardItem_ToolTip); } }
		/// <summary>
		/// The parent's key is "AF", while its children use single letters ("F", "R", "T"). The
		/// children's keys only need to be distinct within this submenu.
		/// </summary>
		protected override string DefaultAccessKey { get { return "AF"; } }
		/// <summary>
		/// Same image name as the first child, so the parent button and the bring-forward entry
		/// look alike.
		/// </summary>
		protected override string ImageName { get { return "FloatingObjectBringForward"; } }
		/// <summary>
		/// Only the four parent classes here override this property. The leaf entries keep whatever
		/// value their base class supplies.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERFloatingObjectBringForwardPlaceholderCommand() { }
		public RERFloatingObjectBringForwardPlaceholderCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// Adds the three bring entries in the order one step forward, to the front, then in front
		/// of text. Each child is built with the parameterless constructor, so none inherits this
		/// item's RibbonItemSize.
		/// </summary>
		protected internal override void FillItems() {
			Items.Add(new RERFloatingObjectBringForwardCommand());
			Items.Add(new RERFloatingObjectBringToFrontCommand());
			Items.Add(new RERFloatingObjectBringInFrontOfTextCommand());
		}
	}
	#endregion
	#region RERFloatingObjectBringForwardCommand (ribbon)
	/// <summary>
	/// Leaf entry that sends FloatingObjectBringForward. It derives from the plain drop-down base
	/// rather than the toggle base used by the alignment entries.
	/// </summary>
	public class RERFloatingObjectBringForwardCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectBringForward; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringForwardItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringForwardItem_ToolTip); } }
		/// <summary>
		/// Shares the letter "F" with RERInsertFiguresCaptionCommand. That causes no clash as long
		/// as the two live in different submenus.
		/// </summary>
		protected override string DefaultAccessKey { get { return "F"; } }
		protected override string ImageName { get { return "FloatingObjectBringForward"; } }
		public RERFloatingObjectBringForwardCommand() { }
		public RERFloatingObjectBringForwardCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringToFrontCommand (ribbon)
	/// <summary>
	/// Leaf entry for FloatingObjectBringToFront, the second item in the bring-forward submenu.
	/// </summary>
	public class RERFloatingObjectBringToFrontCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectBringToFront; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringToFrontItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringToFrontItem_ToolTip); } }
		/// <summary>
		/// "R" is taken from inside the word rather than its first letter, which keeps it distinct
		/// from "F" and "T" in the same submenu.
		/// </summary>
		protected override string DefaultAccessKey { get { return "R"; } }
		protected override string ImageName { get { return "FloatingObjectBringToFront"; } }
		public RERFloatingObjectBringToFrontCommand() { }
		public RERFloatingObjectBringToFrontCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectBringInFrontOfTextCommand (ribbon)
	/// <summary>
	/// Leaf entry for FloatingObjectBringInFrontOfText, the last item added by the bring-forward
	/// parent.
	/// </summary>
	public class RERFloatingObjectBringInFrontOfTextCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectBringInFrontOfText; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringInFrontOfTextItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectBringInFrontOfTextItem_ToolTip); } }
		/// <summary>
		/// "T" is unique within its submenu, although RERInsertTableOfContentsCommand uses the same
		/// letter in another group.
		/// </summary>
		protected override string DefaultAccessKey { get { return "T"; } }
		protected override string ImageName { get { return "FloatingObjectBringInFrontOfText"; } }
		public RERFloatingObjectBringInFrontOfTextCommand() { }
		public RERFloatingObjectBringInFrontOfTextCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendBackwardPlaceholderCommand (ribbon)
	/// <summary>
	/// Parent for the send-backward submenu, mirroring the bring-forward parent. It has Command
	/// None, reuses the first child's caption, tooltip and image, and uses the key "AE".
	/// </summary>
	public class RERFloatingObjectSendBackwardPlaceholderCommand : RERDropDownCommandBase {
		/// <summary>
		/// No client command here; the three children added in FillItems carry the send actions.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBackwardItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBackwardItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "AE"; } }
		protected override string ImageName { get { return "FloatingObjectSendBackward"; } }
		/// <summary>
		/// Same override as the bring-forward parent. It is the only place where these two parents
		/// differ from the leaf entries besides FillItems.
		/// </summary>
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERFloatingObjectSendBackwardPlaceholderCommand() { }
		public RERFloatingObjectSendBackwardPlaceholderCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// Adds, in order, send backward, send to back and send behind text. This matches the bring
		/// submenu's order of one step, all the way, then relative to text.
		/// </summary>
		protected internal override void FillItems() {
			Items.Add(new RERFloatingObjectSendBackwardCommand());
			Items.Add(new RERFloatingObjectSendToBackCommand());
			Items.Add(new RERFloatingObjectSendBehindTextCommand());
		}
	}
	#endregion
	#region RERFloatingObjectSendBackwardCommand (ribbon)
	/// <summary>
	/// Leaf entry for FloatingObjectSendBackward, using the key "B" within its submenu.
	/// </summary>
	public class RERFloatingObjectSendBackwardCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectSendBackward; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBackwardItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBackwardItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "B"; } }
		protected override string ImageName { get { return "FloatingObjectSendBackward"; } }
		public RERFloatingObjectSendBackwardCommand() { }
		public RERFloatingObjectSendBackwardCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendToBackCommand (ribbon)
	/// <summary>
	/// Leaf entry for FloatingObjectSendToBack. "K" avoids colliding with "B" in the same submenu.
	/// </summary>
	public class RERFloatingObjectSendToBackCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectSendToBack; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendToBackItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendToBackItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "K"; } }
		protected override string ImageName { get { return "FloatingObjectSendToBack"; } }
		public RERFloatingObjectSendToBackCommand() { }
		public RERFloatingObjectSendToBackCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERFloatingObjectSendBehindTextCommand (ribbon)
	/// <summary>
	/// Leaf entry for FloatingObjectSendBehindText, the third child of the send-backward parent.
	/// </summary>
	public class RERFloatingObjectSendBehindTextCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.FloatingObjectSendBehindText; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBehindTextItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonFloatingObjectSendBehindTextItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "H"; } }
		protected override string ImageName { get { return "FloatingObjectSendBehindText"; } }
		public RERFloatingObjectSendBehindTextCommand() { }
		public RERFloatingObjectSendBehindTextCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion 
	#region RERInsertTableOfContentsCommand (ribbon)
	/// <summary>
	/// Plain button rather than a drop-down entry. It has no FillItems and no toggle state.
	/// </summary>
	public class RERInsertTableOfContentsCommand : RERButtonCommandBase {
		/// <summary>
		/// The client command is CreateTocField, whose name differs from the class name. Searching
		/// for the class name alone will not find the client-side handler.
		/// </summary>
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.CreateTocField; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertTableOfContentsItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertTableOfContentsItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "T"; } }
		protected override string ImageName { get { return "InsertTableOfContents"; } }
		public RERInsertTableOfContentsCommand() { }
		public RERInsertTableOfContentsCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
	#region RERUpdateTableOfContentsCommand (ribbon)
	/// <summary>
	/// Button for the UpdateTableOfContents client command. It has the same shape as the insert
	/// button above, with a two-letter key.
	/// </summary>
	public class RERUpdateTableOfContentsCommand : RERButtonCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.UpdateTableOfContents; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonUpdateTableOfContentsItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonUpdateTableOfContentsItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "UP"; } }
		protected override string ImageName { get { return "UpdateTableOfContents"; } }
		public RERUpdateTableOfContentsCommand() { }
		public RERUpdateTableOfContentsCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Parent for the paragraph-level submenu, with Command None and a FillItems override like the
	/// stacking parents. It has no region wrapper, unlike the classes above it.
	/// </summary>
	public class RERAddParagraphsToTableOfContentsCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.None; } }
		/// <summary>
		/// Its localizer ids end in "Command" rather than "Item", unlike the ids used by the
		/// classes above.
		/// </summary>
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonAddParagraphsToTableOfContentsCommand); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonAddParagraphsToTableOfContentsCommand_ToolTip); } }
		protected override string DefaultAccessKey { get { return "A"; } }
		protected override string ImageName { get { return "AddParagraphToTableOfContents"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERAddParagraphsToTableOfContentsCommand() { }
		public RERAddParagraphsToTableOfContentsCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// Adds ten toggle entries: body text first, then heading levels 1 through 9 in ascending
		/// order. Their position in Items follows this call order, so inserting a new level means
		/// adding it at the intended spot here.
		/// </summary>
		protected internal override void FillItems() {
			Items.Add(new RERSetParagraphBodyTextLevelCommand());
			Items.Add(new RERSetParagraphHeading1LevelCommand());
			Items.Add(new RERSetParagraphHeading2LevelCommand());
			Items.Add(new RERSetParagraphHeading3LevelCommand());
			Items.Add(new RERSetParagraphHeading4LevelCommand());
			Items.Add(new RERSetParagraphHeading5LevelCommand());
			Items.Add(new RERSetParagraphHeading6LevelCommand());
			Items.Add(new RERSetParagraphHeading7LevelCommand());
			Items.Add(new RERSetParagraphHeading8LevelCommand());
			Items.Add(new RERSetParagraphHeading9LevelCommand());

		}
	}
	/// <summary>
	/// Toggle for the SetParagraphBodyTextLevel client command. It overrides no ImageName, so its
	/// image comes from whatever the base class provides. The same applies to the nine heading
	/// entries.
	/// </summary>
	public class RERSetParagraphBodyTextLevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphBodyTextLevel; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		/// <summary>
		/// "D" stands apart from the heading keys, which all have the form "L" followed by the
		/// level number.
		/// </summary>
		protected override string DefaultAccessKey { get { return "D"; } }
		public RERSetParagraphBodyTextLevelCommand() { }
		public RERSetParagraphBodyTextLevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Toggle for heading level 1. The heading classes through level 9 differ only in the command
	/// member, the caption id and the access key.
	/// </summary>
	public class RERSetParagraphHeading1LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading1Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading1LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		/// <summary>
		/// The keys run "L1" to "L9" and match the level in the class name. For example, heading 5
		/// uses "L5".
		/// </summary>
		protected override string DefaultAccessKey { get { return "L1"; } }
		public RERSetParagraphHeading1LevelCommand() { }
		public RERSetParagraphHeading1LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 2, with the key "L2" and the SetParagraphHeading2Level command.
	/// </summary>
	public class RERSetParagraphHeading2LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading2Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading2LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L2"; } }
		public RERSetParagraphHeading2LevelCommand() { }
		public RERSetParagraphHeading2LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 3, with the key "L3" and the SetParagraphHeading3Level command.
	/// </summary>
	public class RERSetParagraphHeading3LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading3Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading3LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L3"; } }
		public RERSetParagraphHeading3LevelCommand() { }
		public RERSetParagraphHeading3LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 4, with the key "L4" and the SetParagraphHeading4Level command.
	/// </summary>
	public class RERSetParagraphHeading4LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading4Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading4LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L4"; } }
		public RERSetParagraphHeading4LevelCommand() { }
		public RERSetParagraphHeading4LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 5, with the key "L5" and the SetParagraphHeading5Level command.
	/// </summary>
	public class RERSetParagraphHeading5LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading5Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading5LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L5"; } }
		public RERSetParagraphHeading5LevelCommand() { }
		public RERSetParagraphHeading5LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 6, with the key "L6" and the SetParagraphHeading6Level command.
	/// </summary>
	public class RERSetParagraphHeading6LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading6Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading6LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L6"; } }
		public RERSetParagraphHeading6LevelCommand() { }
		public RERSetParagraphHeading6LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 7, with the key "L7" and the SetParagraphHeading7Level command.
	/// </summary>
	public class RERSetParagraphHeading7LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading7Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading7LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L7"; } }
		public RERSetParagraphHeading7LevelCommand() { }
		public RERSetParagraphHeading7LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 8, with the key "L8" and the SetParagraphHeading8Level command.
	/// </summary>
	public class RERSetParagraphHeading8LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading8Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading8LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L8"; } }
		public RERSetParagraphHeading8LevelCommand() { }
		public RERSetParagraphHeading8LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Heading level 9, the last entry added by the paragraph-level parent, with the key "L9".
	/// </summary>
	public class RERSetParagraphHeading9LevelCommand : RERDropDownToggleCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.SetParagraphHeading9Level; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphHeading9LevelItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonSetParagraphBodyTextLevelItem_ToolTip); } }
		protected override string DefaultAccessKey { get { return "L9"; } }
		public RERSetParagraphHeading9LevelCommand() { }
		public RERSetParagraphHeading9LevelCommand(RibbonItemSize size) : base(size) { }
	}
	/// <summary>
	/// Parent for the caption submenu. Command None and a non-default DefaultDropDownMode follow
	/// the same pattern as the other three parents.
	/// </summary>
	public class RERInsertCaptionCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.None; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertCaptionCommand); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertCaptionCommand_ToolTip); } }
		/// <summary>
		/// A two-letter key, like the other parents' keys "AF", "AE" and "A".
		/// </summary>
		protected override string DefaultAccessKey { get { return "IN"; } }
		protected override string ImageName { get { return "InsertCaption"; } }
		protected override bool DefaultDropDownMode { get { return false; } }
		public RERInsertCaptionCommand() { }
		public RERInsertCaptionCommand(RibbonItemSize size) : base(size) { }
		/// <summary>
		/// Adds the figure, table and equation caption entries in that order, each created with its
		/// parameterless constructor.
		/// </summary>
		protected internal override void FillItems() {
			Items.Add(new RERInsertFiguresCaptionCommand());
			Items.Add(new RERInsertTablesCaptionCommand());
			Items.Add(new RERInsertEquationsCaptionCommand());
		}
	}
	/// <summary>
	/// Leaf entry whose client command is CreateFigureCaptionField. It derives from the plain
	/// drop-down base, so it is not a toggle.
	/// </summary>
	public class RERInsertFiguresCaptionCommand : RERDropDownCommandBase {
		protected override DevExpress.Web.ASPxRichEdit.Internal.RichEditClientCommand Command { get { return Internal.RichEditClientCommand.CreateFigureCaptionField; } }
		protected override string DefaultText { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertFigureMenuItem); } }
		protected override string DefaultToolTip { get { return XtraRichEditLocalizer.GetString(XtraRichEditStringId.RibbonInsertFigureMenuItem_ToolTip); } }
		/// <summary>
		/// "F" only needs to be unique among the caption submenu's entries.
		/// </summary>
		protected override string DefaultAccessKey { get { return "F"; } }
		protected override string ImageName { get { return "InsertFigureCaption"; } }
		public RERInsertFiguresCaptionCommand() { }
		public RERInsertFiguresCaptionCommand(RibbonItemSize size) : base(size) { }
	}
	#endregion
}
