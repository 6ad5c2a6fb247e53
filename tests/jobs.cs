/*
 * Runs the plug-in's modal dialogs unattended, then checks the saved server setting, the mail a
 * local SMTP server receives, URL shortening and the encryption round trip. answer starts a
 * Windows Forms timer, whose ticks arrive through the message loops of the modal dialogs, and then
 * calls the plug-in. On each tick it gives the newest open form the next step, and closes that
 * form once the steps run out.
 */
using System;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using netDumbster.smtp;
using ralteVan;
using ralteVan.Properties;
using Xunit;

public class jobs
{
  static int answer(bool publish, params Action<Form>[] steps)
  {
    int seen = 0;
    Timer timer = new Timer();
    timer.Tick += delegate
    {
      Form form = Application.OpenForms.Cast<Form>().LastOrDefault();
      if (form == null) return;
      // Every tick that finds a form is counted, including a forced close, so when each step ends
      // its own dialog the result is the number of dialogs answered.
      if (seen < steps.Length) form.BeginInvoke(steps[seen], form); else form.Close();
      seen++;
    };
    timer.Start();
    if (publish)
      new WLWSendAsEmail().OnPostPublish(null, null, new PublishingContext { Title = "Hello", Contents = "<p>Hi</p>" }, true);
    else
      new WLWSendAsEmail().EditOptions(null);
    timer.Stop();
    return seen;
  }

  static Action<Form> fill(string button, params string[] texts) => form =>
  {
    // Texts fill the panel's text boxes in order, so fewer texts leave later boxes unchanged.
    // Single throws unless exactly one button has that text.
    for (int i = 0; i < texts.Length; i++) form.Controls[0].Controls.OfType<TextBox>().ElementAt(i).Text = texts[i];
    form.Controls[0].Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
  };

  [Fact]
  public void PublishAsksForAServerThenMailsThePost()
  {
    // Port 25 matches the fixed port that newmail sends to.
    SimpleSmtpServer smtp = SimpleSmtpServer.Start(25);
    answer(false, fill("OK", ""));
    Assert.Equal(1, answer(true, fill("Cancel")));
    Assert.Equal(2, answer(true, fill("OK", " localhost "), fill("Cancel")));
    answer(false, fill("Cancel", "x"));
    answer(false, fill("OK"));
    Assert.Equal("localhost", Settings.Default.MailServer);
    // Reload rereads the stored value, which shows that Save persisted the trimmed name.
    Settings.Default.Reload();
    Assert.Equal(3, answer(true, fill("Send"), form => form.Close(), fill("Send", "me@example.com", "a@example.com, b@example.com")));
    var mail = smtp.ReceivedEmail.Single();
    Assert.Equal(new[] { "a@example.com", "b@example.com" }, mail.ToAddresses.Select(a => a.Address));
    Assert.Equal("Hello", mail.Subject);
    Assert.Matches("(?s)text/html.*<p>Hi</p>", mail.Data);
  }

  [Fact]
  public void ShortenUrlGivesEachLongUrlItsOwnShortUrl()
  {
    WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", 8089);
    bitly shortener = new bitly("key", "user");
    string first = shortener.shortenUrl("http://example.com/1");
    Assert.NotEqual(first, shortener.shortenUrl("http://example.com/2"));
    Assert.Equal(first, shortener.shortenUrl("http://example.com/1"));
  }

  [Fact]
  public void DecryptStringReadsWhatEncryptStringWrites()
  {
    string data = basiccrypt.encryptString("Hi!");
    Assert.Equal("486921", data);
    Assert.Equal("Hi!", basiccrypt.decryptString(ref data));
  }
}
