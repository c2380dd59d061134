// Stand-in for the restaurant's POS server, which is another program: it answers Waiter Assistant's
// one-line requests from the plain text data file posdata.txt and prints each request with its answer.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

public class PosServer
{
    List<string[]> data = new List<string[]>();
    Dictionary<string, decimal> balances = new Dictionary<string, decimal>(), tables = new Dictionary<string, decimal>();
    List<string[]> orders = new List<string[]>();
    string waiter;
    TcpListener listener;
    List<TcpClient> clients = new List<TcpClient>();

    public PosServer(string datafile)
    {
        foreach (string line in File.ReadAllLines(datafile))
            if (line != "" && !line.StartsWith("#"))
                data.Add(line.Split(';'));
        foreach (string[] r in Records("member"))
            balances[r[1]] = decimal.Parse(r[3]);
        foreach (string[] r in Records("table"))
            tables[r[1]] = decimal.Parse(r[2]);
    }

    IEnumerable<string[]> Records(string kind)
    {
        return data.Where(r => r[0] == kind);
    }

    static string List(IEnumerable<string> fields, int perItem)
    {
        return fields.Count() / perItem + ";" + string.Concat(fields.Select(f => f + ";"));
    }

    static string Argb(string colour)
    {
        return Color.FromName(colour).ToArgb().ToString();
    }

    // n;name;qty;line price;... : the sum of the line prices
    static decimal Total(string packet)
    {
        string[] w = packet.Split(';');
        decimal total = 0;
        for (int i = 3; i < w.Length; i += 3)
            total += decimal.Parse(w[i]);
        return total;
    }

    public string Answer(string request)
    {
        string[] parts = request.Split((char)2);
        string[] head = parts[0].Split(' ');
        lock (this)
            switch (head[0])
            {
                case "LOGIN":
                    if (!Records("waiter").Any(r => r[1] == head[1] && r[2] == head[2]))
                        return "DENIED";
                    waiter = head[1];
                    return "OK";
                case "LOGOUT":
                    waiter = null;
                    return "OK";
                case "POSLIST":
                    return List(Records("pos").SelectMany(r => r.Skip(1)), 2);
                case "POS":
                    return List(Records("type").Where(r => r[1] == head[1]).SelectMany(r => new[] { r[2], r[3], r[4], Argb(r[5]), Argb(r[6]) }), 5)
                        + List(Records("product").Where(r => r[1] == head[1]).SelectMany(r => new[] { r[2], r[3], r[4], r[5], r[6], Argb(r[7]), Argb(r[8]) }), 7);
                case "ORDER":
                    decimal total = Total(parts[1]);
                    if (head[1] == "2")
                    {
                        if (!balances.ContainsKey(head[3]) || balances[head[3]] < total)
                            return "NOMONEY";
                        balances[head[3]] -= total;
                    }
                    orders.Add(new[] { waiter, (orders.Count + 1).ToString(), total.ToString() });
                    return "OK";
                case "SEARCH":
                    return List(Records("member").Where(r => r[2].IndexOf(parts[1], StringComparison.OrdinalIgnoreCase) >= 0).SelectMany(r => new[] { r[2], r[1] }), 2);
                case "TABLES":
                    return List(tables.SelectMany(t => new[] { t.Key, t.Value.ToString() }), 2);
                case "TABLE":
                    tables[head[1]] += Total(parts[1]);
                    return "OK";
                case "ORDERS":
                    return List(orders.Where(o => o[0] == waiter).SelectMany(o => o.Skip(1)), 2);
            }
        return "ERROR";
    }

    public int Start(int port)
    {
        listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        new Thread(Accept) { IsBackground = true }.Start();
        return ((IPEndPoint)listener.LocalEndpoint).Port;
    }

    void Accept()
    {
        try
        {
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                lock (clients)
                    clients.Add(client);
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }
        catch (SocketException) { }
    }

    void Serve(TcpClient client)
    {
        try
        {
            StreamReader reader = new StreamReader(client.GetStream(), Encoding.UTF8);
            StreamWriter writer = new StreamWriter(client.GetStream(), new UTF8Encoding(false)) { NewLine = "\n", AutoFlush = true };
            string request;
            while ((request = reader.ReadLine()) != null)
            {
                string answer = Answer(request);
                Console.WriteLine(request.Replace((char)2, '|') + " -> " + answer);
                writer.WriteLine(answer);
            }
        }
        catch (IOException) { }
        client.Close();
    }

    public void Stop()
    {
        listener.Stop();
        lock (clients)
            clients.ForEach(c => c.Close());
    }

    static void Main(string[] args)
    {
        PosServer server = new PosServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "posdata.txt"));
        Console.WriteLine("POS server stand-in on port " + server.Start(args.Length > 0 ? int.Parse(args[0]) : 4040));
        Thread.Sleep(Timeout.Infinite);
    }
}
