/*
 * After a post is published, a newmail dialog is shown, built from the publishing context.
 * Settings.Default.MailServer gates this step: the mailserver dialog opens from the plugin
 * options, or first on publish when that setting is empty.
 */
using WindowsLive.Writer.Api;
using System.Windows.Forms;
using ralteVan.Properties;

namespace ralteVan
{
  [WriterPlugin("7AB0A2DF-5766-4609-A7E0-A3803D67972D", "Send as Email",
  Description = "This plug-in will send the contents of your blog via email to specified recipients",
  Name = "Send As Email",
  PublisherUrl = "http://www.publisher.example",
  ImagePath = "Resources.Email.png",
  HasEditableOptions = true)]


  public class WLWSendAsEmail : PublishNotificationHook
  {
    public override void EditOptions(IWin32Window dialogOwner)
    {
      using mailserver m = new mailserver();
      m.ShowDialog(dialogOwner);
    }

    public override void OnPostPublish(IWin32Window dialogOwner, IProperties properties, IPublishingContext publishingContext, bool publish)
    {
      if (Settings.Default.MailServer.Length == 0)
      { 
        mailserver m = new mailserver();
        m.ShowDialog();
        m.Dispose(); 
      }
      // Rechecked instead of else: the setting is read again after the mailserver dialog closes,
      // so if it is still empty, no newmail dialog appears.
      if (Settings.Default.MailServer.Length != 0)
      {
        newmail nm = new newmail(publishingContext); 
        nm.ShowDialog();
        nm.Dispose(); 
      }
      base.OnPostPublish(dialogOwner, properties, publishingContext, publish);
    }
  }
}
