// Stand-in for Windows Live Writer's plug-in API.
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
  public class WriterPluginAttribute : System.Attribute
  {
    public string Name, Description, PublisherUrl, ImagePath;
    public bool HasEditableOptions;

    /// <summary>
    /// The id is ignored here, while Windows Live Writer's attribute keeps it as Id.
    /// </summary>
    public WriterPluginAttribute(string id, string name) { Name = name; }
  }

  public abstract class PublishNotificationHook
  {
    public virtual void EditOptions(IWin32Window dialogOwner) { }
    public virtual void OnPostPublish(IWin32Window dialogOwner, IProperties properties, IPublishingContext publishingContext, bool publish) { }
  }

  public interface IProperties { }
  public interface IPublishingContext { IPostInfo PostInfo { get; } }
  public interface IPostInfo { string Title { get; } string Contents { get; } }
}
