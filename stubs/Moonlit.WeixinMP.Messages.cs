/*
 * Stand-in for the request messages of the Moonlit library, which no registry serves: the message
 * kinds that the module tells apart, with the text of a text message and the EventKey of a menu
 * push.
 */
namespace Moonlit.WeixinMP.Messages
{
    /// <summary>
    /// A message that WeChat pushes to the account's server.
    /// </summary>
    public interface IRequestMessage
    {
    }

    public class TextMessage : IRequestMessage
    {
        public string Content { get; set; }
    }

    public class ImageMessage : IRequestMessage
    {
    }

    public class SubscribeEventMessage : IRequestMessage
    {
    }

    /// <summary>
    /// A push for a menu button, carrying the button's key or url as EventKey.
    /// </summary>
    public abstract class MenuEventMessage : IRequestMessage
    {
        public string EventKey { get; set; }
    }

    public class ClickEventMessage : MenuEventMessage { }

    public class ViewEventMessage : MenuEventMessage { }

    public class ScanCodePushEventMessage : MenuEventMessage { }

    public class ScanCodeWaitMsgEventMessage : MenuEventMessage { }

    public class PicSysPhotoEventMessage : MenuEventMessage { }

    public class PicPhotoOrAlbumEventMessage : MenuEventMessage { }

    public class PicWeixinEventMessage : MenuEventMessage { }

    public class LocationSelectEventMessage : MenuEventMessage { }

    public class ViewMiniProgramEventMessage : MenuEventMessage { }
}
