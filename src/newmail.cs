/*
 * A dialog that mails a published post. The subject starts as the post title, and the contents go
 * as an HTML body over SMTP to the saved mail server on port 25. A successful send closes the
 * dialog with OK, and any failure shows its message and leaves the dialog open.
 */
using System;
using System.Net.Mail;
using System.Windows.Forms;
using WindowsLive.Writer.Api;
using ralteVan.Properties;

namespace ralteVan
{
  public class newmail : Form
  {
    public newmail(IPublishingContext publishingContext)
    {
      Text = "Send as Email";
      TextBox from = new TextBox(), to = new TextBox(), subject = new TextBox { Text = publishingContext.PostInfo.Title };
      Button send = new Button { Text = "Send" };
      send.Click += delegate
      {
        try
        {
          // MailMessage splits a comma-separated To text into several recipients and throws on an
          // empty From or To, which the catch below reports.
          new SmtpClient(Settings.Default.MailServer, 25).Send(new MailMessage(from.Text, to.Text, subject.Text, publishingContext.PostInfo.Contents) { IsBodyHtml = true });
          DialogResult = DialogResult.OK;
        }
        catch (Exception ex)
        {
          MessageBox.Show(this, ex.Message);
        }
      };
      Controls.Add(new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, Controls = { new Label { Text = "From:" }, from,
        new Label { Text = "To:" }, to, new Label { Text = "Subject:" }, subject, send, new Button { Text = "Cancel", DialogResult = DialogResult.Cancel } } });
    }
  }
}
