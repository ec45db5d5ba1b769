/*
 * Keeps one process-wide last message: SetMessage builds a new AppMessage and replaces
 * LastMessage, which stays null until the first call.
 */
using System;

namespace BUSLayer
{
    /// <summary>
    /// Plain carrier for one message; SshTunnelManager fills Code with keys such as S001 or E002.
    /// </summary>
    public class AppMessage
    {
        public string Code { get; set; }
        public string Title { get; set; }
        public string Detail { get; set; }
        public MessageType Type { get; set; }
    }
    public static class MessageManager
    {
         
        public static AppMessage LastMessage { get; private set; }

        public static void SetMessage(string code, string title, string detail, MessageType type)
        {
            LastMessage = new AppMessage
            {
                Code = code,
                Title = title,
                Detail = detail,
                Type = type
            };
        }
    }
}
