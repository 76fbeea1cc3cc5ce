/*
 * Three TCP clients connect to a host and port, start a listener thread that reads framed packets,
 * and raise events for connect, drop and received data. A frame is a 13-byte header whose first
 * byte must be 60, a payload of the header's Count bytes, and one trailing byte that must be 62.
 * The payload goes through Zip.DecompressByte with the instance's host:port Key before RecvData is
 * raised, while sends are framed by Zip.DatagramResolver with the same Key. The _run flag links
 * the threads: Connect sets it before starting the listener, and Stop and send errors clear it.
 * The listener's exit then closes the socket, clears ConnectLink and raises ServerDisconnect
 * unless Stop set Exit.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Runtime.InteropServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;
using System.Data;

namespace DataStruct
{
    //接收器
    public class StockRecv
    {
        /// <summary>连接成功时触发</summary>
        public event Action Connected;
        /// <summary>服务器掉线</summary>
        public event Action ServerDisconnect;

        /// <summary>
        /// Raised by Connect when the TCP connect throws, unless Stop was called. In this class a
        /// failed connect does not raise ServerDisconnect.
        /// </summary>
        public event Action ServerFail;
 
        /// <summary>接收到来自服务器的数据包时触发</summary>
        public event Action<byte[], int> RecvData;
 
        public string _host;
        private int _port;

        private bool _run = false;
        private bool first = true;

 
        /// <summary>获取或设置需要连接的主机IP地址</summary>
 
        public string ipAddress { get { return _host; } set { _host = value; } }
        /// <summary>获取或设置是否已连接</summary>
        public bool ConnectLink { get; set; }

        /// <summary>获取服务器主机</summary>
        public string Host()
        {
            return _host;
        }
        /// <summary> 获取服务器端口</summary>
        public int Port()
        {
            return _port;
        }

        /// <summary>
        /// Built once in the constructor and given to Zip for both sending and receiving. Setting
        /// ipAddress afterwards leaves it at the constructor's host and port.
        /// </summary>
        private String Key = "";
        /// <summary>
        /// Set only by Stop. It suppresses ServerFail and ServerDisconnect so that a deliberate
        /// stop is not reported as a drop.
        /// </summary>
        private bool Exit = false;

        public StockRecv(string host, int port)
        {
            this._host = host;
            this._port = port;
            Key = host + ":" + port;
        }

        /// <summary>
        /// Shared by the caller's thread (Connect, SendData) and the listener thread. Whichever
        /// side detects a failure nulls it, which turns SendData into a no-op until the next
        /// Connect.
        /// </summary>
        Socket clientsocket;



        /// <summary>
        /// Stop does not close the socket itself. The listener sees _run false at its next check,
        /// then shuts down and closes the socket without raising ServerDisconnect.
        /// </summary>
        public void Stop()
        {
            Exit = true;
            _run = false;
        }

        /// <summary>
        /// Only reconnects while ConnectLink is false, which the listener's cleanup and Connect's
        /// failure path set. A call while connected does nothing.
        /// </summary>
        public void ReConnect()
        {
            if (!ConnectLink)
                Connect();
        }

        /// <summary>
        /// Connects synchronously, so the caller blocks until the connect succeeds or fails.
        /// IPAddress.Parse sits outside the try, so a host that is not a numeric address throws to
        /// the caller instead of raising ServerFail.
        /// </summary>
        public bool Connect()
        {
            ConnectLink = false;
            Console.WriteLine("Host:" + _host + " :" + _port);
            IPAddress address = IPAddress.Parse(_host);
            clientsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
            clientsocket.Connect(new IPEndPoint(address, _port));
                    ConnectLink = true;
                   // Connected handlers run on the caller's thread before the listener starts, so
                   // no RecvData can arrive during them.
                   if (Connected != null)
                       Connected();
                    // _run must be true before the thread starts, or TcpListen would leave its
                    // loop at once and report a disconnect.
                    _run = true;
            Thread thradRect = new Thread(TcpListen);
                    thradRect.Start();
                    first = false;

            }
            catch (Exception ex)
            {
                Funcoins.ShowError(ex);
                _run = false;
                clientsocket.Close();
                clientsocket = null;
                if (ServerFail != null && !Exit)
                {
                    ServerFail();
                }
                return false;
            }
             return true;
        }

        /// <summary>
        /// Frames data with Key and the command through Zip.DatagramResolver and sends it. On a
        /// send error the socket is detached before closing and _run is cleared. The listener
        /// thread then leaves its loop and runs its disconnect cleanup.
        /// </summary>
        public void SendData(byte[] data, int cmds)
        {
            if (clientsocket != null)
            {
                try
                {
                    byte[] b = Zip.DatagramResolver(Key, data, cmds);
                    clientsocket.Send(b);
                }
                catch (Exception e1)
                {

                    Funcoins.ShowError(e1);
                    Socket s = clientsocket;
                    clientsocket = null;
                    _run = false;
                    if (s != null) s.Close();
   
                }
            }
        }

        #region 静态方法
        /// <summary>
        /// 序列化对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] Serialize(Object data)
        {
            // BinaryFormatter only accepts object graphs whose types are marked Serializable.
            BinaryFormatter b = new BinaryFormatter();
            MemoryStream m = new MemoryStream();
            b.Serialize(m, data);
            return m.ToArray();
        }
        /// <summary>
        /// 反序列化对象
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static object Deserialize(byte[] data)
        {
            // Any failure returns null, so a caller cannot tell bad input from a null object.
            try
            {
                BinaryFormatter b = new BinaryFormatter();
                MemoryStream m = new MemoryStream(data);
                data = null;
                return b.Deserialize(m);
 
            }
            catch
            {
                return null;
            }
        }
        #endregion

        



        /// <summary>
        /// Runs on the thread started by Connect. Header bytes accumulate in data4 across loop
        /// turns through alreadyReadLen, so a header split over TCP segments is still assembled.
        /// For example, if the first Receive returns 8 bytes, the next asks for 13 - 8 = 5.
        /// </summary>
        void TcpListen()
        {
            byte[] data4 = new byte[17];
            int alreadyReadLen = 0;
            try
            {
                while (_run)
                {
                    if (clientsocket == null)
                    {
 
                        break;
                    }
                    // Poll with SelectRead returns true when data can be read or the peer has
                    // closed. True with Available still 0 therefore means the connection closed.
                    // When idle, each turn waits up to 1 ms in Poll and then sleeps 100 ms.
                    if (clientsocket.Available == 0)
                    {
                        //实时检测是否断线
                        if (clientsocket.Poll(1000, SelectMode.SelectRead))
                        {
                            if (clientsocket.Available == 0)
                            {
                                Console.WriteLine("发现服务器断线");
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }

                    int len = clientsocket.Receive(data4, alreadyReadLen, 13 - alreadyReadLen,
                                                   SocketFlags.None);
                    if (len > 0)
                        alreadyReadLen += len;
 
                    if (alreadyReadLen == 13)
                    {
                        alreadyReadLen = 0;
                        //开始判断头标志
                        RecvDataHeader rh = (RecvDataHeader)Funcoins.
                            BytesToStuct(data4, typeof(RecvDataHeader));

                        // There is no resynchronisation. A wrong first byte drops the whole
                        // connection.
                        if (rh.Bz1 != 60)
                            break;
 
                        int dataResultCount = rh.Count;
                        int alreadyReadDataLen = 0;
                        // A Count of 0 skips the read loop and goes straight to the trailer byte.
                        // A negative Count throws here and ends the connection through the catch
                        // below.
                        byte[] data3 = new byte[dataResultCount];
                        while (alreadyReadDataLen < dataResultCount && _run)
                        {
            
                            if (clientsocket.Available == 0)
                            {
                                //数据未收完时服务器断线
                                if (clientsocket.Poll(1000, SelectMode.SelectRead) && clientsocket.Available == 0)
                                    break;
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }
 
 
                            // Asks for at most 2048 bytes per call. For Count 5000 that is 2048,
                            // 2048 and 904 bytes, with more calls if Receive returns less.
                            len = clientsocket.Receive(data3,
                                                       alreadyReadDataLen,
                                                       dataResultCount - alreadyReadDataLen > 2048 ? 2048 : dataResultCount - alreadyReadDataLen,
                                                       SocketFlags.None);
                            if (len > 0)
                                alreadyReadDataLen += len;
                            
                        }
                        // A Stop during the payload, or a peer close before Count bytes arrived,
                        // ends the listener rather than dispatching a partial frame.
                        if (!_run || alreadyReadDataLen < dataResultCount)
                        {
 
                            break;
 
                        }
                        byte[] endp = new byte[1];
 
                        // Unlike the payload, the trailer byte is read with a blocking Receive
                        // that does not check Available first.
                        clientsocket.Receive(endp);
                        if (endp[0] != 62)
                        {
 
                            break;
 
                        }
 

                        byte[] data2 = Zip.DecompressByte(Key, data3, rh.dlen);

                        // RecvData handlers run on this listener thread, so a slow handler delays
                        // the next frame. An exception from a handler lands in the catch below and
                        // ends the connection.
                        if (RecvData != null) RecvData(data2, (int)rh.Command);
            
 
          }



                }

            }
            catch (Exception e)
            {
                Funcoins.ShowError(e); 
            }

            // Cleanup runs on every exit path: a closed peer, a bad header or trailer, Stop, or an
            // exception.
            try
            {
                if (clientsocket != null)
                {
                    clientsocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    clientsocket.Close();
                }
            }
            catch { }
            clientsocket = null;
            // With ConnectLink false, a later ReConnect will connect again.
            ConnectLink = false;

            Console.WriteLine("退出 StockRecv");
            // Raised on a bad header or trailer too, not only on a network drop.
            if (ServerDisconnect != null && !Exit)
            {
                ServerDisconnect();
            }
 


        }



    }



    /// <summary>
    /// 连接客户端
    /// </summary>
    public class BaiduRecv
    {
 

        /// <summary>连接成功时触发</summary>
        public event Action Connected;
        /// <summary>服务器掉线</summary>
        public event Action ServerDisconnect;
        /// <summary>接收到来自服务器的数据包时触发</summary>
        public event Action<byte[], int> RecvData;
 
        public string _host;
        public int _port;
 
 
        string Key = "";
        bool _run = false;
        bool first = true;
        bool Exit = false;
        int js = 0;

        #region 属性

        /// <summary>
        /// Unlike the other two classes, setting the host here also rebuilds Key, pairing the new
        /// host with the current port.
        /// </summary>
        public string ipAddress { get { return _host; } set { _host = value; Key=_host+":"+_port; } }

        public bool ConnectLink { get; set; }

        public string Host()
        {
            return _host;
        }

        public int Port()
        {
            return _port;
        }

        #endregion

        public BaiduRecv(string host, int port)
        {
            this._host = host;
            this._port = port;
            this.Key = host + ":" + port ;
        }



        Socket clientsocket;
        #region 方法

        public void Stop()
        {
             Exit = true;
             _run = false;
        }

        public void ReConnect()
        {
            if (!ConnectLink)
                Connect();
        }

        /// <summary>
        /// 开启线程轮询掉线状态
        /// </summary>
        public bool Connect()
        {

 
            // Same flow as StockRecv.Connect, but the listener thread is named and there is no
            // ServerFail event.
            ConnectLink = false;
            
            Console.WriteLine("交易服务器 Host:" + _host+" :"+_port);
            IPAddress address = IPAddress.Parse(_host);
            clientsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                clientsocket.Connect(new IPEndPoint(address, _port));

                ConnectLink = true;
                if (Connected != null)
                    Connected();
                _run = true;
                Thread thradRect = new Thread(TcpListen);
                thradRect.Name = "baiduRecv";
                thradRect.Start();
                first = false;
               
            }
            catch
            {
                // A failed connect raises ServerDisconnect only after an earlier Connect on this
                // instance succeeded and cleared first. The very first failure is reported only by
                // the false return.
                _run = false;
                clientsocket.Close();
                clientsocket = null;
                if (!first)
                {
                    if (ServerDisconnect != null && !Exit)
                    {
                        ServerDisconnect();
                    }
                }
                return false;
            }

            return true;
        }

        /// <summary>
        /// The send exception is swallowed without logging. Otherwise it behaves like
        /// StockRecv.SendData.
        /// </summary>
        public void SendData(byte[] data, Command cmds)
        {
             
            if (clientsocket != null)
            {
                try
                {
                    byte[] b= Zip.DatagramResolver(Key, data, (int)cmds);
                  clientsocket.Send(b);
                }
                catch
                {
                    Socket s = clientsocket;
                    clientsocket = null;
                    _run = false;
                    if (s != null) s.Close();
                   
                }
            }
        }

        /// <summary>
        /// Every overload ends in SendData(byte[], Command). Object overloads go through
        /// Funcoins.StructToBytes and string overloads are encoded as UTF-8.
        /// </summary>
        public void SendData(byte[] data, int cmd)
        {
            SendData(data, (Command)cmd);
        }

        public void SendData(object data, Command cmd)
        {
            byte[] bytes = Funcoins.StructToBytes(data);
            SendData(bytes, (int)cmd);
        }

        public void SendData(object data, int cmd)
        {
            byte[] bytes = Funcoins.StructToBytes(data);
            SendData(bytes, (Command)cmd);
        }

        public void SendData(string data, int cmd)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            SendData(bytes, cmd);
        }

        public void SendData(string data, Command cmd)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            SendData(bytes, cmd);
        }

        /// <summary>
        /// 外部函数
        /// 检测当前是否有联网
        /// </summary>
        [System.Runtime.InteropServices.DllImport("wininet.dll")]
        private extern static bool InternetGetConnectedState(int Description, int ReservedValue);
        /// <summary>
        /// Returns the wininet InternetGetConnectedState result, which ties this check to Windows.
        /// </summary>
        public static bool IsConnectInternet()
        {
            int Desc = 0;
            if (InternetGetConnectedState(Desc, 0))
            {
                return true ;
            }
            else
            {
                return false;
            }
        }
        #endregion
        void TcpListen()
        {
 
            byte[] data4 = new byte[17];
            int alreadyReadLen = 0;
            try
            {
                while (_run)
                {
                    if (clientsocket == null)
                    {
                        Console.WriteLine("发现服务器断线1");

                        break;
                    }

                      
                    // Checked on every loop turn, including idle ones. When wininet reports no
                    // connection, the link is dropped even if the socket is still open.
                    if (!IsConnectInternet())
                    {
                        Console.WriteLine("发现服务器断线2");
                        _run = false;

                        break;
                    }



                    if (clientsocket.Available == 0)
                    {
                        //实时检测是否断线
                        if (clientsocket.Poll(1000, SelectMode.SelectRead))
                        {
                            if (clientsocket.Available == 0)
                            {
                                Console.WriteLine("发现服务器断线3");
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }

                    int len = clientsocket.Receive(data4, alreadyReadLen, 13 - alreadyReadLen,
                                                   SocketFlags.None);
                    if (len>0)
                    alreadyReadLen += len;
 
                    if (alreadyReadLen == 13)
                    {
                        alreadyReadLen = 0;
                        //开始判断头标志
                        RecvDataHeader rh = (RecvDataHeader)Funcoins.
                            BytesToStuct(data4, typeof(RecvDataHeader));
                       
                        // The console messages numbered 1 to 5 tell which exit path ended the
                        // listener.
                        if (rh.Bz1 != 60)
                        {
                            Console.WriteLine("数据错误4");
 
                            break;
                        }
             
                        int dataResultCount = rh.Count;
                        int alreadyReadDataLen = 0;
                        byte[] data3 = new byte[dataResultCount];

                        while (alreadyReadDataLen < dataResultCount && _run)
                        {

                            if (clientsocket.Available == 0)
                            {
                                //数据未收完时服务器断线
                                if (clientsocket.Poll(1000, SelectMode.SelectRead) && clientsocket.Available == 0)
                                    break;
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }

                            len = clientsocket.Receive(data3,
                                                       alreadyReadDataLen,
                                                       dataResultCount - alreadyReadDataLen > 2048 ? 2048 : dataResultCount - alreadyReadDataLen,
                                                       SocketFlags.None);
                            if (len > 0)
                                alreadyReadDataLen += len;
                           
                        }
                        if (!_run || alreadyReadDataLen < dataResultCount)
                        {
                            Console.WriteLine("数据错误5");
 
                            break;
                        }
                        byte[] endp = new byte[1];

                        clientsocket.Receive(endp);
                        if (endp[0] != 62)
                        {
 
                            break;
                        }

                        // The header's Command is cast to int for RecvData, and the payload is
                        // unpacked with this instance's current Key.
                        byte[] data2 =Zip.DecompressByte(Key,data3,rh.dlen);

                        if (RecvData != null) RecvData(data2, (int)rh.Command);
            
 
          }



                }

            }
            catch (Exception e)
            {
                // Any exception, including one from a RecvData handler, is only logged to the
                // console before the cleanup below.
                Console.WriteLine(e.Message.ToString());
                Console.WriteLine(e.StackTrace.ToString());
            }
 
            Console.WriteLine("退出biadurecv: Exit="+Exit+" run:"+_run);
             
    
            try
            {
                if (clientsocket != null)
                {
                    clientsocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    clientsocket.Close();
                }
            }
            catch { }
            clientsocket = null;
            ConnectLink = false;
            // ConnectLink is already false when handlers run, so a handler can call ReConnect
            // directly.
            if (ServerDisconnect != null && !Exit)
                ServerDisconnect();
        }
    }



    /// <summary>
    /// 老客户端
    /// </summary>
    public class OldRecv
    {
        /// <summary>连接成功时触发</summary>
        public event Action Connected;
        /// <summary>服务器掉线</summary>
        public event Action ServerDisconnect;
        /// <summary>接收到来自服务器的数据包时触发</summary>
        public event Action<byte[], int> RecvData;
        /// <summary>
        /// Nested header used only inside OldRecv. With Pack = 1 it is 1 + 4 + 4 + 4 = 13 bytes,
        /// matching the 13 bytes TcpListen reads, and its Command is already an int.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        private class RecvDataHeader
        {
            public Byte Bz1;
            public Int32 Count;
            public Int32 Command;
            public Int32 dlen;
        }

        public string _host;
        private int _port;
        /// <summary>
        /// These three fields carry one AxConnect attempt's result from CallBackMethod back to the
        /// waiting caller.
        /// </summary>
        bool IsConnectionSuccessful = false;
        Exception socketexception;
        ManualResetEvent TimeoutObject = new ManualResetEvent(false);
        #region 属性

        public string ipAddress { get { return _host; } set { _host = value; } }

        public bool ConnectLink { get; set; }

        public string Host()
        {
            return _host;
        }

        public int Port()
        {
            return _port;
        }
        public int tag = 0;
        #endregion

        bool _run = false;
        bool first = true;
        string Key = "";
        bool Exit = false;

        public OldRecv(string host, int port)
        {
            this._host = host;
            this._port = port;
            this.Key = host + ":" + port ;
        }

 
        #region
 

        Socket clientsocket;

        public void Stop()
        {
            Exit = true;
            _run = false;
        }


        public void ReConnect()
        {
            if (!ConnectLink)
                Connect();
        }


        /// <summary>
        /// Runs when BeginConnect completes. EndConnect throws if the connect failed, and that
        /// exception is kept in socketexception. The finally always signals TimeoutObject, so
        /// AxConnect's wait ends on both outcomes.
        /// </summary>
        private void CallBackMethod(IAsyncResult asyncresult)
        {
            try
            {
                IsConnectionSuccessful = false;
                Socket socket = asyncresult.AsyncState as Socket;

                if (socket != null)
                {
                    socket.EndConnect(asyncresult);
                    IsConnectionSuccessful = true; //if completes means client connected to server successfully
                }
            }
            catch (Exception exc)
            {
                IsConnectionSuccessful = false;
                socketexception = exc; //store any exception occured during connection
            }
            finally
            {
                TimeoutObject.Set(); //resetEvent.Set() - sets the state of the event to signalled, allowing one or more waiting threads to proceed.
            }
        }

        /// <summary>
        /// Connects with a timeout. It resets the event, starts BeginConnect and waits up to
        /// timeoutMSec. It returns the connected socket, or closes it and returns null on failure
        /// or timeout. The state fields are per instance and reset at each call, so calls are
        /// expected one at a time.
        /// </summary>
        public Socket AxConnect(string host, int port, int timeoutMSec)
        {
            TimeoutObject.Reset(); //resets the state of the event to nonsignaled, causing threads to block

            socketexception = null;

            Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);

            socket.BeginConnect(host, port, new AsyncCallback(CallBackMethod), socket);

            if (TimeoutObject.WaitOne(timeoutMSec, false))
            {
                //if event is signalled within specified time then connect is success
                if (IsConnectionSuccessful)
                {
                    return socket;
                }
                else
                {
                    socket.Close();
                    return null;
                }
            }
            else
            {
                //else connect has failed
                //close connection and return null
                socket.Close();
                return null;
            }
        }

        /// <summary>
        /// 开启线程轮询掉线状态
        /// </summary>
        public bool Connect()
        {

            
            ConnectLink = false;
 
            clientsocket = null;
            _run = false;
            IPAddress address = IPAddress.Parse(_host);
            clientsocket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Zip.speed runs before the real connect, and only a result above -1 proceeds.
                // Otherwise ServerDisconnect is raised unless stopped, even on the first attempt.
                int spe = Zip.speed(_host, _port);
                if (spe>-1)
                {
                    clientsocket.Connect(new IPEndPoint(address, _port));
                    ConnectLink = true;
                    if (Connected != null)
                        Connected();
                    _run = true;
                    Thread thradRect = new Thread(TcpListen);
                    thradRect.Start();
                    first = false;
                }
                else
                {
                    clientsocket.Close();
                    clientsocket = null;
                    if (ServerDisconnect != null && !Exit)
                    {
                        ServerDisconnect();
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                Funcoins.ShowError(ex);

                _run = false;

                // Shutdown on a socket that never connected can throw, so it is wrapped to let
                // Close and the event still run.
                try
                {
                    clientsocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    clientsocket.Close();
                }
                catch
                {

                }

                clientsocket = null;
               
                if (ServerDisconnect != null && !Exit)
                {
                    ServerDisconnect();
                }
                return false;
            }

            return true;
        }

        public void SendData(byte[] data, Command cmds)
        {
            if (clientsocket != null)
            {
                try
                {
                    byte[] b = Zip.DatagramResolver(Key,data, (int)cmds);
                    clientsocket.Send(b);
                }
                catch
                {
                    Socket s = clientsocket;
                    clientsocket = null;
                    _run = false;
                    if (s != null) s.Close();

                }
            }
        }


        public void SendData(byte[] data, int cmd)
        {
            SendData(data, (Command)cmd);
        }

        /// <summary>
        /// DataSet overloads convert through Funcoins.GetBinaryFormatDataSet and then use the same
        /// framed send.
        /// </summary>
        public void SendData(DataSet data, int cmd)
        {
            byte[] bytes = Funcoins.GetBinaryFormatDataSet(data);
            SendData(bytes, (Command)cmd);
        }

        public void SendData(DataSet data, Command cmd)
        {
            byte[] bytes = Funcoins.GetBinaryFormatDataSet(data);
            SendData(bytes, (int)cmd);
        }

        public void SendData(object data, Command cmd)
        {
            byte[] bytes = Funcoins.StructToBytes(data);
            SendData(bytes, (int)cmd);
        }

        public void SendData(object data, int cmd)
        {
            byte[] bytes = Funcoins.StructToBytes(data);
            SendData(bytes, (Command)cmd);
        }

        public void SendData(string data, int cmd)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            SendData(bytes, cmd);
        }

        public void SendData(string data, Command cmd)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(data);
            SendData(bytes, cmd);
        }

        #endregion

        /// <summary>
        /// Same frame reading as the other two classes, but the header type is the nested 13-byte
        /// class.
        /// </summary>
        void TcpListen()
        {
            byte[] data4 = new byte[17];
            int alreadyReadLen = 0;
            try
            {
                while (_run)
                {
                    if (clientsocket == null)
                    {

                        break;
                    }
                    if (clientsocket.Available == 0)
                    {
                        //实时检测是否断线
                        if (clientsocket.Poll(1000, SelectMode.SelectRead))
                        {
                            if (clientsocket.Available == 0)
                            {
                                Console.WriteLine("发现服务器断线");
                                break;
                            }
                        }
                        System.Threading.Thread.Sleep(100);
                        continue;
                    }

                    int len = clientsocket.Receive(data4, alreadyReadLen, 13 - alreadyReadLen,
                                                   SocketFlags.None);
                    if (len > 0)
                        alreadyReadLen += len;

                    if (alreadyReadLen == 13)
                    {
                        alreadyReadLen = 0;
                        //开始判断头标志
                        RecvDataHeader rh = (RecvDataHeader)Funcoins.
                            BytesToStuct(data4, typeof(RecvDataHeader));

                        if (rh.Bz1 != 60)
                        {
 
                            break;
                        }
                         
                        int dataResultCount = rh.Count;
                        int alreadyReadDataLen = 0;
                        byte[] data3 = new byte[dataResultCount];

                        while (alreadyReadDataLen < dataResultCount && _run)
                        {

                            if (clientsocket.Available == 0)
                            {
                                //数据未收完时服务器断线
                                if (clientsocket.Poll(1000, SelectMode.SelectRead) && clientsocket.Available == 0)
                                    break;
                                System.Threading.Thread.Sleep(100);
                                continue;
                            }

                            len = clientsocket.Receive(data3,
                                                       alreadyReadDataLen,
                                                       dataResultCount - alreadyReadDataLen > 2048 ? 2048 : dataResultCount - alreadyReadDataLen,
                                                       SocketFlags.None);
                            if (len > 0)
                                alreadyReadDataLen += len;
         
                        }
                        if (!_run || alreadyReadDataLen < dataResultCount)
                        {
                            break;
                        }
                        byte[] endp = new byte[1];

                        clientsocket.Receive(endp);
                        if (endp[0] != 62)
                        {
                            break;
                        }


                        byte[] data2 = Zip.DecompressByte(Key, data3, rh.dlen);

                        // Command is already an int in the nested header, so it is passed without
                        // a cast.
                        if (RecvData != null) RecvData(data2, rh.Command);



        }


         
                }

            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message.ToString());
                Console.WriteLine(e.StackTrace.ToString());
            }
            
            try
            {
                if (clientsocket != null)
                {
                    clientsocket.Shutdown(System.Net.Sockets.SocketShutdown.Both);
                    clientsocket.Close();
                }
            }
            catch { }
            clientsocket = null;
            ConnectLink = false;

            Console.WriteLine("退出 oldRecv");
            // Like the other listeners, a deliberate Stop is the only exit that stays silent.
            if (ServerDisconnect != null && !Exit)
            {
                ServerDisconnect();
            }
        
        
        
        }



    }
}
