// Stand-in for Hugin.Common of the Hugin fiscal printer SDK: the connection to the register and the payment names; no network is opened.
namespace Hugin.Common
{
    public enum IPProtocol { TCP, UDP }

    public interface IConnection
    {
        void Open();
        void Close();
        bool IsOpen { get; }
        int BufferSize { get; set; }
        object ToObject();
    }

    /// <summary>The register's TCP connection: only its state is kept; nothing is sent anywhere.</summary>
    public class TCPConnection : IConnection
    {
        public string IP { get; }
        public int Port { get; }
        public bool IsOpen { get; private set; }
        public int BufferSize { get; set; } = 1024;

        public TCPConnection(string ip, int port)
        {
            IP = ip;
            Port = port;
        }

        public void Open() => IsOpen = true;

        public void Close() => IsOpen = false;

        public object ToObject() => this;
    }

    public static class HuginCommon
    {
        /// <summary>Payment types in the register's order: the index is the type sent with PrintPayment.</summary>
        public static readonly object[] Payments = { "NAKİT", "KREDİ KARTI", "KREDİ", "DÖVİZ" };
    }
}
