using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace WaiterAssistant
{
    // one line sent, one line answered, over TCP to the POS server
    public class Connection
    {
        private TcpClient client;
        private StreamReader reader;
        private StreamWriter writer;

        public string Connect(string host, int port)
        {
            // Closes any earlier socket first, so a reconnect does not leave the previous one
            // open.
            Disconnect();
            try
            {
                client = new TcpClient(host, port);
                reader = new StreamReader(client.GetStream(), Encoding.UTF8);
                // No byte order mark, so the server's first line starts with the command word and
                // not with extra bytes.
                writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false));
                writer.NewLine = "\n";
                // Each request must reach the server before ReadLine waits for the answer, or both
                // ends would wait.
                writer.AutoFlush = true;
                return "True";
            }
            catch (SocketException)
            {
                client = null;
                return "False";
            }
        }

        public string Request(string line)
        {
            try
            {
                writer.WriteLine(line);
                // "" stands for no answer: end of stream, a lost connection, or a call before any
                // Connect succeeded. Callers check Connected to tell these apart.
                return reader.ReadLine() ?? "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        // asks for a list "n;id;text;...", shows each item in the ListBox by the format ({0} id, {1} text), returns the ids
        public string[] RequestList(string line, System.Windows.Forms.ListBox listbox, string format)
        {
            string[] w = Request(line).Split(';');
            if (!Connected)
                System.Windows.Forms.MessageBox.Show("Connection failed", "Error");
            // The leading "0" makes an empty answer mean zero items. For example,
            // "2;7;Bar;9;Terrace;" gives the ids {"7","9"}.
            string[] ids = new string[Convert.ToInt32("0" + w[0])];
            for (int i = 0; i < ids.Length; i++)
            {
                ids[i] = w[2 * i + 1];
                listbox.Items.Add(string.Format(format, ids[i], w[2 * i + 2]));
            }
            return ids;
        }

        // a closed socket polls readable with nothing to read; Connect may close it meanwhile on another thread
        public bool Connected
        {
            get
            {
                try
                {
                    return client != null && client.Connected && !(client.Client.Poll(0, SelectMode.SelectRead) && client.Available == 0);
                }
                catch (ObjectDisposedException)
                {
                    return false;
                }
            }
        }

        public void Disconnect()
        {
            if (client != null)
                client.Close();
        }
    }
}
