namespace Quariro.Net.Abstractions.EtoWrappers.EtoDrawing
{
    /// <summary>
    /// Kept in the same order as the toolkit's system font list, because conversion may be by
    /// number.
    /// </summary>
    public enum SystemFont
    {
        /// <summary>
        /// The default font for the os platform.
        /// </summary>
        Default,
        /// <summary>
        /// The font for controls that show bold text, such as tab pages and list headers.
        /// </summary>
        Bold,
        /// <summary>
        /// The font for controls that show regular text, such as button labels or menu item text.
        /// </summary>
        Label,
        /// <summary>
        /// The font for title bars.
        /// </summary>
        TitleBar,
        /// <summary>
        /// The font for tooltip controls.
        /// </summary>
        ToolTip,
        /// <summary>
        /// The font for menu bars.
        /// </summary>
        MenuBar,
        /// <summary>
        /// The font for menus.
        /// </summary>
        Menu,
        /// <summary>
        /// The font for messages boxes.
        /// </summary>
        Message,
        /// <summary>
        /// The font for palette title bars, normally bold.
        /// </summary>
        Palette,
        /// <summary>
        /// The font for status bars.
        /// </summary>
        StatusBar,
        /// <summary>
        /// The font the user has chosen as their preference
        /// </summary>
        User,
    }
}
