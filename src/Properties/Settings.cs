/*
 * Keeps the mail server name as a per-user setting, empty by default, read and written through the
 * shared Default instance.
 */
using System.Configuration;

namespace ralteVan.Properties
{
  public sealed class Settings : ApplicationSettingsBase
  {
    public static readonly Settings Default = new Settings();

    [UserScopedSetting, DefaultSettingValue("")]
    public string MailServer
    {
      get => (string)this["MailServer"];
      set => this["MailServer"] = value;
    }
  }
}
