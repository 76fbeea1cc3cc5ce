using System;
using System.Text;
using DataStruct;

namespace FuturesClient
{
    /// <summary>
    /// The quote server's connection (Base.StockClient), around DataStruct.StockRecv. Every event goes
    /// to CuLiHandle: -1 connected, -2 connection failed, -3 connection dropped, otherwise the
    /// command and its payload. The server's notice text (Command.Notice) is also kept in
    /// Base.NoticeStr.
    /// </summary>
    public class StockClient
    {
        public RecvInvoke CuLiHandle;
        private StockRecv recv;
        private readonly string host;
        private readonly int port;

        public StockClient(string host, int port)
        {
            this.host = host;
            this.port = port;
        }

        /// <summary>The link state: true while the socket to the server is up.</summary>
        public bool Connect { get { return recv != null && recv.ConnectLink; } }

        /// <summary>Connects (a new StockRecv each time, as a stopped one stays silent).</summary>
        public void Start()
        {
            Stop();
            StockRecv r = new StockRecv(host, port);
            recv = r;
            r.Connected += delegate { Handle(r, -1, null); };
            r.ServerFail += delegate { Handle(r, -2, null); };
            r.ServerDisconnect += delegate { Handle(r, -3, null); };
            r.RecvData += delegate (byte[] data, int cmd)
            {
                if (cmd == (int)Command.Notice)
                    Base.NoticeStr = Encoding.UTF8.GetString(data);
                Handle(r, cmd, data);
            };
            r.Connect();
        }

        private void Handle(StockRecv r, int cmd, byte[] data)
        {
            RecvInvoke h = CuLiHandle;
            if (r == recv && h != null)
                h(cmd, data);
        }

        public void Stop()
        {
            if (recv != null)
            {
                recv.Stop();
                recv.ConnectLink = false;
                recv = null;
            }
        }

        public void SendBytes(byte[] data, Command cmd)
        {
            if (recv != null)
                recv.SendData(data, (int)cmd);
        }

        public void SendStruct(object data, Command cmd)
        {
            SendBytes(Funcoins.StructToBytes(data), cmd);
        }

        public void SendCommand(Command cmd)
        {
            SendBytes(new byte[0], cmd);
        }
    }
}
