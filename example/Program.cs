/*
 * Does the host's part for the module's three jobs: turns stored menu items into WeChat buttons,
 * picks the reply of the stored rule that an incoming message matches, and shows each rule's Type
 * through the type descriptor.
 */
using System;
using System.Linq;
using Moonlit;
using Moonlit.WeixinMP.Menu;
using Moonlit.WeixinMP.Messages;
using Sysato.Module.WeixinMP.Domain;
using Sysato.Module.WeixinMP.Enumerations;
using Sysato.TypeDescription;

namespace Sysato.Module.WeixinMP.Example
{
    internal class Program
    {
        private static void Main()
        {
            Console.WriteLine("== Menu");
            var menuItems = new[]
            {
                new WxmpMenuItem { Type = 1, Text = "今日推荐", Key = "V1001" },
                new WxmpMenuItem { Type = 2, Text = "官网", Url = "https://example.com/" },
                new WxmpMenuItem { Type = 9, Text = "小程序", AppId = "wx0123456789", Path = "pages/index", Url = "https://example.com/mp" },
            };
            foreach (var menuItem in menuItems)
            {
                // FromValue scans the public static fields of WxmpMenuItemType for the kind whose
                // Id equals the stored Type, so 9 gives the mini program kind. A Type that no
                // field carries makes First throw InvalidOperationException.
                var kind = Enumeration.FromValue<WxmpMenuItemType>(menuItem.Type);
                var button = kind.CreateMenuItem(menuItem);
                // The three patterns do not overlap. The key base class covers every kind that
                // carries a Key, and the discard arm covers a null button.
                var target = button switch
                {
                    WeixinMenuKeyItemBase keyButton => "key " + keyButton.Key,
                    WeixinMenuView view => "url " + view.Url,
                    WeixinMenuMiniProgram miniProgram => $"appid {miniProgram.AppId}, path {miniProgram.Path}, url {miniProgram.Url}",
                    _ => "",
                };
                // GetText is handed the button that the same kind built; a button of another kind
                // makes it throw InvalidCastException.
                Console.WriteLine($"{kind.WeixinType}: {kind.GetText(button)} ({target})");
            }

            Console.WriteLine("== Incoming messages");
            var rules = new[]
            {
                new WxmpSubscriptionEvent { Type = 1, ReplyContent = "欢迎关注" },
                new WxmpSubscriptionEvent { Type = 2, Parameter = "hi", ReplyContent = "你好" },
                new WxmpSubscriptionEvent { Type = 11, Parameter = "V1001", ReplyContent = "今日推荐：新品上架" },
            };
            // The "Hi" message differs from the stored "hi" only in case, and Text matches
            // exactly, so that line prints "no matching rule".
            var messages = new (string Label, IRequestMessage Message)[]
            {
                ("follow", new SubscribeEventMessage()),
                ("text \"hi\"", new TextMessage { Content = "hi" }),
                ("text \"Hi\"", new TextMessage { Content = "Hi" }),
                ("click V1001", new ClickEventMessage { EventKey = "V1001" }),
            };
            foreach (var (label, message) in messages)
            {
                // From picks the kind by the message's class and returns null for a class it does
                // not list, so every message here must be one it lists.
                var kind = WeixinMPSubscriptionEventType.From(message);
                // Checking Type first keeps Test to rules of the message's own kind, so a rule of
                // another kind whose Parameter equals a click key is never chosen. The first match
                // in array order wins, and none gives null.
                var rule = rules.FirstOrDefault(r => r.Type == kind.Id && kind.Test(r, message));
                Console.WriteLine($"{label} -> {kind.Name}: {rule?.ReplyContent ?? "no matching rule"}");
            }

            Console.WriteLine("== Display");
            var typeDescriptor = new TypeDescriptorBuilder<WxmpSubscriptionEvent>();
            // The builder starts empty; until CreateTypeDescriptor registers the Type formatter,
            // Format throws KeyNotFoundException.
            WxmpSubscriptionEvent.CreateTypeDescriptor(typeDescriptor);
            foreach (var rule in rules)
            {
                // Format reads Type by reflection and shows the Name of the kind with that id, so
                // 11 shows the click kind's Name.
                Console.WriteLine($"Type {rule.Type}: {typeDescriptor.Format(rule, nameof(WxmpSubscriptionEvent.Type))}");
            }
        }
    }
}
