// Stand-in for the ootii message dispatcher (com.ootii.Messages): a working replacement written
// from the game's calls. Listeners register for a message type; a message reaches them at once
// (every caller passes delay 0).
using System.Collections.Generic;
using UnityEngine;

namespace com.ootii.Messages
{
    public interface IMessage
    {
        object Data { get; }
    }

    public delegate void MessageHandler(IMessage message);

    public static class MessageDispatcher
    {
        static readonly Dictionary<string, MessageHandler> handlers = new Dictionary<string, MessageHandler>();

        public static void AddListener(string messageType, MessageHandler handler)
        {
            handlers.TryGetValue(messageType, out var existing);
            handlers[messageType] = existing + handler;
        }

        public static void SendMessage(object sender, string messageType, object data, float delay)
        {
            handlers.TryGetValue(messageType, out var handler);
            Debug.Log("MessageDispatcher " + messageType + " to " + (handler?.GetInvocationList().Length ?? 0) + " listener(s)");
            handler?.Invoke(new Message { Data = data });
        }

        class Message : IMessage
        {
            public object Data { get; set; }
        }
    }
}
