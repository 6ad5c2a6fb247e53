/*
 * A dialog that shows the saved mail server in a text box. OK trims the text, stores it and saves
 * the settings, while Cancel closes the dialog without storing anything.
 */
using System.Windows.Forms;
using ralteVan.Properties;

namespace ralteVan
{
  public class mailserver : Form
  {
    public mailserver()
    {
      Text = "Mail server";
      TextBox server = new TextBox { Text = Settings.Default.MailServer };
      Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
      ok.Click += delegate
      {
        Settings.Default.MailServer = server.Text.Trim();
        Settings.Default.Save();
      };
      Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, Controls = { server, ok, new Button { Text = "Cancel", DialogResult = DialogResult.Cancel } } });
    }
  }
}
