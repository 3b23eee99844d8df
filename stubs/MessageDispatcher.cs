// Stand-in for the ootii message dispatcher (com.ootii.Messages): a working replacement written
// from the game's calls. Listeners register for a message type; a message reaches them at once,
// or after its delay in seconds on the engine's clock.
using System.Collections;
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
            if (delay > 0)
            {
                UnityHost.coroutines.Add(new Coroutine(Later(messageType, data, delay)));
                return;
            }
            handlers.TryGetValue(messageType, out var handler);
            Debug.Log("MessageDispatcher " + messageType + " to " + (handler?.GetInvocationList().Length ?? 0) + " listener(s)");
            handler?.Invoke(new Message { Data = data });
        }

        static IEnumerator Later(string messageType, object data, float delay)
        {
            yield return new WaitForSecondsRealtime(delay);
            SendMessage(null, messageType, data, 0);
        }

        class Message : IMessage
        {
            public object Data { get; set; }
        }
    }
}
