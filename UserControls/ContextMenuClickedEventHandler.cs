/*
 * Defines the callback signature for reacting to clicked menu items.
 */
namespace UserControls {
    /// <summary>
    /// e.ClickedItem identifies which menu item was clicked.
    /// </summary>
    public delegate void ContextMenuClickedEventHandler(object sender, System.Windows.Forms.ToolStripItemClickedEventArgs e);
}
