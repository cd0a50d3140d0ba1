// Stand-in for the Windows COM library MSDASC (the OLE DB Data Link dialog), which does not
// exist under Mono. PromptEdit shows a small modal dialog where the user types the connection
// string of the ADODB.Connection handed in: Ok sets it, Cancel leaves it.
using System.Drawing;
using System.Windows.Forms;

namespace MSDASC
{
	public class DataLinks
	{
		public bool PromptEdit(ref object connection)
		{
			ADODB.Connection con = (ADODB.Connection)connection;
			using (Form form = new Form())
			{
				TextBox tbConnectionString = new TextBox { Location = new Point(12, 30), Width = 460, Text = con.ConnectionString };
				Button btnOk = new Button { Text = "Ok", DialogResult = DialogResult.OK, Location = new Point(316, 62) };
				Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(397, 62) };
				form.Text = "Data Link Properties";
				form.ClientSize = new Size(484, 97);
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.AcceptButton = btnOk;
				form.CancelButton = btnCancel;
				form.Controls.Add(new Label { Text = "Connection string", Location = new Point(12, 9), AutoSize = true });
				form.Controls.AddRange(new Control[] { tbConnectionString, btnOk, btnCancel });
				if (form.ShowDialog() != DialogResult.OK)
					return false;
				con.ConnectionString = tbConnectionString.Text;
				return true;
			}
		}
	}
}
