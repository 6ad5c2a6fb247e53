// Stand-in for Windows Live Writer, the host.
using WindowsLive.Writer.Api;
using ralteVan;

public class PublishingContext : IPublishingContext, IPostInfo
{
  public string Title { get; set; }
  public string Contents { get; set; }
  public IPostInfo PostInfo => this;
}

static class Writer
{
  static void Main(string[] args)
  {
    if (args[0] == "options")
      new WLWSendAsEmail().EditOptions(null);
    else
      new WLWSendAsEmail().OnPostPublish(null, null, new PublishingContext { Title = args[0], Contents = System.IO.File.ReadAllText(args[1]) }, true);
  }
}
