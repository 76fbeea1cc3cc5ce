// Stand-in for the servers' socket layer: a listener on 127.0.0.1 that reads the frames the
// client's receivers write (Zip.DatagramResolver: '<' Count Command dlen GZip-data '>') and
// writes its answers in the same frame, one connection per thread.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using DataStruct;

namespace StubServer
{
    public class Conn
    {
        public Socket S;
        /// <summary>Quote server: logged in. Trade server: the account (null until Ulogin succeeds).</summary>
        public bool Login;
        public Account User;
        readonly object wl = new object();

        public void Send(Command cmd, byte[] data)
        {
            try
            {
                byte[] b = Zip.DatagramResolver("", data, (int)cmd);
                lock (wl) S.Send(b);
            }
            catch (Exception e)
            {
                Console.WriteLine("send " + cmd + ": " + e.Message);
            }
        }

        public void Send(Command cmd, object st)
        {
            Send(cmd, Funcoins.StructToBytes(st));
        }
    }

    public class Listener
    {
        readonly TcpListener l;
        readonly List<Conn> conns = new List<Conn>();
        readonly Action<Conn, Command, byte[]> handle;
        readonly object sync;
        readonly string name;

        public Listener(string name, int port, object sync, Action<Conn, Command, byte[]> handle)
        {
            this.name = name;
            this.sync = sync;
            this.handle = handle;
            l = new TcpListener(IPAddress.Loopback, port);
            l.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            Console.WriteLine(name + " listening on 127.0.0.1:" + Port);
        }

        public int Port { get { return ((IPEndPoint)l.LocalEndpoint).Port; } }

        public Conn[] Conns { get { lock (conns) return conns.ToArray(); } }

        void Accept()
        {
            while (true)
            {
                Socket s;
                try { s = l.AcceptSocket(); }
                catch { return; }
                Conn c = new Conn { S = s };
                lock (conns) conns.Add(c);
                new Thread(() => Read(c)) { IsBackground = true }.Start();
            }
        }

        static bool Fill(Socket s, byte[] b)
        {
            int n = 0;
            while (n < b.Length)
            {
                int r = s.Receive(b, n, b.Length - n, SocketFlags.None);
                if (r <= 0) return false;
                n += r;
            }
            return true;
        }

        void Read(Conn c)
        {
            try
            {
                byte[] h = new byte[13], end = new byte[1];
                while (Fill(c.S, h) && h[0] == 60)
                {
                    byte[] body = new byte[BitConverter.ToInt32(h, 1)];
                    if (!Fill(c.S, body) || !Fill(c.S, end) || end[0] != 62) break;
                    Command cmd = (Command)BitConverter.ToInt32(h, 5);
                    byte[] data = Zip.DecompressByte("", body, BitConverter.ToInt32(h, 9));
                    try
                    {
                        lock (sync) handle(c, cmd, data);
                    }
                    catch (Exception e)
                    {
                        Console.WriteLine(name + " " + cmd + ": " + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(name + ": " + e.Message);
            }
            lock (conns) conns.Remove(c);
            try { c.S.Close(); } catch { }
        }

        public void Stop()
        {
            l.Stop();
            foreach (Conn c in Conns)
                try { c.S.Close(); } catch { }
        }
    }
}
