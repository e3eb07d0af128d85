/*
 * Keeps one TCP connection at a time to the game server. Frames are sent straight from the
 * caller's thread and received on a background thread. The receive thread and the main thread
 * share the received queue, the current stream and the lost flag, all guarded by locking the
 * queue. A new connect first closes the old one, so the old reader's exit is not taken as a loss.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace Seed
{
    /// <summary>
    /// The connection to the game server. A frame on the wire is a 4-byte big-endian length of
    /// what follows, a 4-byte big-endian message id and the protobuf body. A receive thread queues
    /// frames; Update hands them to their handlers on the main thread, and after them a refused or
    /// lost connection: the connect-error text, then back to the login.
    /// </summary>
    class NetMgr
    {
        private TcpClient client = null;
        private NetworkStream stream = null;
        private Thread receiveThread = null;
        private Queue<NetMsg> received = new Queue<NetMsg>();
        /// <summary>
        /// Set by a failed connect or by the reader of the current stream when it ends. Update
        /// reports it once, and Close clears it.
        /// </summary>
        private bool lost = false;

        public bool IsConnected
        {
            get { return client != null && client.Connected; }
        }

        public void Start()
        {
        }

        public void ConnectServer(string ip, int port)
        {
            // Close first, so the previous reader's stream no longer equals stream and its exit
            // does not set lost.
            Close();
            try
            {
                client = new TcpClient();
                client.Connect(ip, port);
                stream = client.GetStream();
                receiveThread = new Thread(Receive);
                receiveThread.IsBackground = true;
                // The thread is given the stream itself, so a later reconnect does not change
                // which stream it reads. Being a background thread, it does not keep the process
                // alive.
                receiveThread.Start(stream);
                Debuger.Log("connected to " + ip + ":" + port);
            }
            catch (Exception e)
            {
                Debuger.LogError("connect to " + ip + ":" + port + " failed: " + e.Message);
                Close();
                // Close cleared lost, so it is set again here for the next Update to show the
                // error dialog.
                lost = true;
            }
        }

        public void SendMsg(NetMsg msg)
        {
            if (stream == null)
            {
                // The id is logged as its high and low 16 bits; for example, 0x00030005 prints as
                // "3-5".
                Debuger.LogError("not connected, message dropped: " + (msg.Id >> 16) + "-" + (msg.Id & 0xFFFF));
                return;
            }
            byte[] frame = new byte[8 + msg.Value.Length];
            // For a 10-byte body the frame is 18 bytes, and its length field holds 14.
            WriteInt(frame, 0, 4 + msg.Value.Length);
            WriteInt(frame, 4, msg.Id);
            Buffer.BlockCopy(msg.Value, 0, frame, 8, msg.Value.Length);
            try
            {
                stream.Write(frame, 0, frame.Length);
            }
            catch (Exception e)
            {
                // A failed send is only logged; lost is not set here.
                Debuger.LogError("send failed: " + e.Message);
            }
        }

        public void Update()
        {
            while (true)
            {
                NetMsg msg;
                lock (received)
                {
                    if (received.Count == 0)
                    {
                        break;
                    }
                    // The lock is held only for the dequeue, so handlers run outside it and may
                    // send or reconnect.
                    msg = received.Dequeue();
                }
                NetMsgHandlerFact.Handle(msg);
            }
            bool report;
            lock (received)
            {
                // A loss is reported only after every frame received before it has been handled.
                report = lost && received.Count == 0;
            }
            if (report)
            {
                // Close clears lost, so the dialog appears once.
                Close();
                // No answer comes any more: the covers of the loading and of a request waiting end.
                App.game.sceneMgr.EndLoading();
                ConnectingFrame.EndConnect();
                CommonDialogFrame.ShowMessage(App.game.multiLangMgr.GetText((int)LangTypes.STR_CONNECT_TO_NET_ERROR), string.Empty, CommonTools.BackToGameLogin, false);
            }
        }

        public void Shutdown()
        {
            Close();
        }

        private void Close()
        {
            lock (received)
            {
                // Clearing stream under the lock makes an old reader's s == stream check false.
                stream = null;
                lost = false;
            }
            if (client != null)
            {
                client.Close();
            }
            client = null;
            receiveThread = null;
        }

        private void Receive(object state)
        {
            NetworkStream s = (NetworkStream)state;
            byte[] head = new byte[4];
            try
            {
                // A read of 0 bytes or a stream error ends the loop.
                while (ReadFull(s, head, 4))
                {
                    int length = ReadInt(head, 0);
                    byte[] data = new byte[length];
                    // The length counts the id and the body; for example, 14 means a 4-byte id and
                    // a 10-byte body. A length below 4 ends reading.
                    if (length < 4 || !ReadFull(s, data, length))
                    {
                        break;
                    }
                    byte[] body = new byte[length - 4];
                    Buffer.BlockCopy(data, 4, body, 0, body.Length);
                    lock (received)
                    {
                        received.Enqueue(new NetMsg(ReadInt(data, 0), body));
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            lock (received)
            {
                // Not when the game closed the connection itself.
                lost = lost || s == stream;
            }
        }

        private static bool ReadFull(NetworkStream s, byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                // Read may return fewer bytes than asked, so the loop continues until the count is
                // met; 0 means the peer closed.
                int n = s.Read(buffer, read, count - read);
                if (n <= 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private static void WriteInt(byte[] buffer, int offset, int value)
        {
            // Big-endian: 0x01020304 is written as 01 02 03 04.
            buffer[offset] = (byte)(value >> 24);
            buffer[offset + 1] = (byte)(value >> 16);
            buffer[offset + 2] = (byte)(value >> 8);
            buffer[offset + 3] = (byte)value;
        }

        private static int ReadInt(byte[] buffer, int offset)
        {
            return (buffer[offset] << 24) | (buffer[offset + 1] << 16) | (buffer[offset + 2] << 8) | buffer[offset + 3];
        }
    }
}
