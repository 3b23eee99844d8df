/*
 * Connect opens a TCP connection and starts a background thread that reads lines into a queue.
 * Send writes one line, the event name and then the message's JSON. Update runs on the caller's
 * thread, empties that queue, finds the SCMessage type of each line's event, fills it from the
 * JSON and calls OnData. The queue is the only state the two threads share, and Send only writes
 * after a Connect has succeeded.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using UnityEngine;

namespace LanleFen.Network
{
    /// <summary>
    /// Description: Class [NetManager] keeps the connection to Server. A message is one line
    /// "event json"; lines are read on another thread and handled on the main thread by Update.
    /// </summary>
    public class NetManager
    {
        public static string TAG = "NetManager";

        #region Singleton
        static NetManager _instance = null;

        public static NetManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new NetManager();
                }
                return _instance;
            }
        }
        #endregion

        private TcpClient client;
        private StreamWriter writer;
        /// <summary>
        /// A concurrent queue, because the reader thread enqueues while Update dequeues on the main
        /// thread.
        /// </summary>
        private ConcurrentQueue<string> receivedLines = new ConcurrentQueue<string>();
        // Every SCMessage class by the event it answers to
        private Dictionary<string, Type> dicEventToMessage;

        public void Connect(string host, int port)
        {
            // Closing the old client ends its reader thread through an exception or end of stream.
            if (client != null)
            {
                client.Close();
            }
            client = null;
            writer = null;
            // Lines of an earlier connection are not handled any more.
            var lines = receivedLines = new ConcurrentQueue<string>();
            try
            {
                client = new TcpClient(host, port);
                writer = new StreamWriter(client.GetStream()) { AutoFlush = true };
                var reader = new StreamReader(client.GetStream());
                // The thread gets this new queue as an argument, so a thread left from an earlier
                // connection can only fill its own old queue, which Update no longer reads.
                new Thread(() => Read(reader, lines)) { IsBackground = true }.Start();
            }
            catch (SocketException e)
            {
                // On failure client and writer stay null, so Send logs and drops each message
                // until a later Connect succeeds.
                Log.e(TAG, "Can't connect to " + host + ":" + port + ": " + e.Message);
            }
        }

        private void Read(StreamReader reader, ConcurrentQueue<string> lines)
        {
            try
            {
                string line;
                // ReadLine gives null at end of stream, which ends the thread normally.
                while ((line = reader.ReadLine()) != null)
                {
                    lines.Enqueue(line);
                }
            }
            catch (Exception e) when (e is IOException || e is ObjectDisposedException)
            {
                // The connection was closed.
            }
        }

        public void Send(string eventName, CSMessage message)
        {
            if (writer == null)
            {
                Log.w(TAG, "Not connected, " + eventName + " is not sent");
                return;
            }
            // AutoFlush on the writer sends each line at once; JsonUtility writes the message's
            // public fields without line breaks, so one message is one line.
            writer.WriteLine(eventName + " " + JsonUtility.ToJson(message));
        }

        /// <summary>
        /// Called every frame: each received line becomes the SCMessage of its event.
        /// </summary>
        public void Update()
        {
            string line;
            while (receivedLines.TryDequeue(out line))
            {
                // For a line such as get_token {"status":0} the event is get_token and the JSON is
                // the text after the first space; a line with no space is all event name, with
                // "{}" as its data.
                int space = line.IndexOf(' ');
                string eventName = space < 0 ? line : line.Substring(0, space);
                Type type;
                if (!GetMessageTypes().TryGetValue(eventName, out type))
                {
                    Log.w(TAG, "Unknown message: " + line);
                    continue;
                }
                // Fields that are absent from the JSON keep the default values of the new message.
                var message = (SCMessage)JsonUtility.FromJson(space < 0 ? "{}" : line.Substring(space + 1), type);
                message.OnData();
            }
        }

        private Dictionary<string, Type> GetMessageTypes()
        {
            if (dicEventToMessage == null)
            {
                // Each non-abstract SCMessage subclass in the assembly is created once by its
                // parameterless constructor, only to read its event name; two classes with the
                // same event name make ToDictionary throw.
                dicEventToMessage = typeof(SCMessage).Assembly.GetTypes()
                    .Where(t => t.IsSubclassOf(typeof(SCMessage)) && !t.IsAbstract)
                    .ToDictionary(t => ((SCMessage)Activator.CreateInstance(t)).GetEvent());
            }
            return dicEventToMessage;
        }
    }
}
