// Stand-in for Rebex.Net.Ftp (a paid library, never used): an FTP client with the calls the program makes,
// handing on to the served FluentFTP client. Failures come out as FtpException with a status; Abort (from a
// TransferProgress handler or another thread) stops a running GetFile with status OperationAborted.
using System;
using System.IO;
using System.Net.Sockets;
using FluentFTP;
using FluentFTP.Exceptions;

namespace Rebex.Net
{
    public class Ftp : IDisposable
    {
        private const int BufferSize = 65536;

        private FtpClient _client;
        private FtpDataType _dataType = FtpDataType.Binary;
        private volatile bool _aborted;

        public event EventHandler<FtpTransferProgressEventArgs> TransferProgress;

        /// <summary>Names the server; the connection opens with Login, which FluentFTP does in one step.</summary>
        public void Connect(string host, int port)
        {
            Close();
            _client = new FtpClient(host, port);
            _client.Config.DataConnectionType = FtpDataConnectionType.AutoPassive;
        }

        public void Login(string userName, string password)
        {
            Client.Credentials = new System.Net.NetworkCredential(userName, password);
            Run(() => { Client.Connect(); return 0; }, FtpExceptionStatus.ConnectFailed);
        }

        public void SetTransferType(FtpTransferType type)
        {
            _dataType = type == FtpTransferType.Binary ? FtpDataType.Binary : FtpDataType.ASCII;
        }

        public long GetFileLength(string remotePath)
        {
            long length = Run(() => Client.GetFileSize(remotePath), FtpExceptionStatus.ProtocolError);
            if (length < 0)
            {
                throw new FtpException("No such file: " + remotePath, FtpExceptionStatus.ProtocolError, null);
            }
            return length;
        }

        public FtpList GetList(string remotePath)
        {
            FtpList list = new FtpList();
            FtpListItem[] items = Run(() => Client.GetListing(remotePath), FtpExceptionStatus.ProtocolError);
            foreach (FtpListItem item in items)
            {
                list.Add(new FtpItem(item.Name, item.Type == FtpObjectType.Directory));
            }
            return list;
        }

        public long GetFile(string remotePath, Stream output)
        {
            return GetFile(remotePath, output, 0);
        }

        /// <summary>Copies the remote file from byte remoteOffset on to output; returns the bytes copied.</summary>
        public long GetFile(string remotePath, Stream output, long remoteOffset)
        {
            _aborted = false;
            Stream input = Run(() => Client.OpenRead(remotePath, _dataType, remoteOffset), FtpExceptionStatus.ProtocolError);
            long total = 0;
            try
            {
                byte[] buffer = new byte[BufferSize];
                int read;
                while (!_aborted && (read = ReadData(input, buffer)) > 0)
                {
                    output.Write(buffer, 0, read);
                    total += read;
                    EventHandler<FtpTransferProgressEventArgs> handler = TransferProgress;
                    if (handler != null)
                    {
                        handler(this, new FtpTransferProgressEventArgs(total, read));
                    }
                }
            }
            finally
            {
                input.Dispose();
            }
            if (_aborted)
            {
                throw new FtpException("The transfer was aborted.", FtpExceptionStatus.OperationAborted, null);
            }
            return total;
        }

        public void Abort()
        {
            _aborted = true;
        }

        public void Disconnect()
        {
            if (_client != null && _client.IsConnected)
            {
                Run(() => { _client.Disconnect(); return 0; }, FtpExceptionStatus.ProtocolError);
            }
            Close();
        }

        public void Dispose()
        {
            Close();
        }

        private FtpClient Client
        {
            get
            {
                if (_client == null)
                {
                    throw new FtpException("Not connected.", FtpExceptionStatus.ConnectFailed, null);
                }
                return _client;
            }
        }

        private static int ReadData(Stream input, byte[] buffer)
        {
            try
            {
                return input.Read(buffer, 0, buffer.Length);
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is TimeoutException)
            {
                throw new FtpException(e.Message, FtpExceptionStatus.DataConnectionFailed, e);
            }
        }

        private static T Run<T>(Func<T> operation, FtpExceptionStatus status)
        {
            try
            {
                return operation();
            }
            catch (FtpException)
            {
                throw;
            }
            catch (Exception e) when (e is FluentFTP.Exceptions.FtpException || e is IOException || e is SocketException || e is TimeoutException)
            {
                Exception cause = e is FtpCommandException || e.InnerException == null ? e : e.InnerException;
                throw new FtpException(cause.Message, status, e);
            }
        }

        private void Close()
        {
            if (_client != null)
            {
                _client.Dispose();
                _client = null;
            }
        }
    }
}
