using System;
using System.Windows.Forms;

namespace ExcelDataDigger.Base
{
    /// <summary>
    /// This is provided so as to make implementations easier. eg. if you want 
    /// a context menu to have some standard more items in it, you add them in 
    /// this class so the implementation doesn't have to do it.
    /// </summary>
    public class PreviewControlBase : RichTextBox
    {
        public PreviewControlBase()
        {
            AddContextMenu();
        }

        private void AddContextMenu()
        {
            // The menu is built only when none is set, so a menu that already exists is kept as it
            // is.
            if (ContextMenuStrip == null)
            {
                var contextMenu = new ContextMenuStrip();
                var copyToClipboard = new ToolStripMenuItem("Copy Preview Content");
                copyToClipboard.Click += onCopyContent;

                contextMenu.Items.Add(copyToClipboard);

                ContextMenuStrip = contextMenu;
            }
        }

        void onCopyContent(object sender, EventArgs e)
        {
            // This copies the whole text as plain text, whatever is selected. Clipboard calls
            // require an STA thread.
            Clipboard.SetData(DataFormats.Text, Text);
        }
    }
}
