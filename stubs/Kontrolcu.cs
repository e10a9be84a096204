// STAND-IN: this program stands in for the door controller, which is a device on the network and
// is not rebuilt here. It listens on a port of this machine and answers each 9-byte frame as the
// controller does: "0" for a frame whose byte 7 is not the sum of bytes 0-6 mod 256, whose byte 8
// is not 9, or whose command it does not know; "1" for command 6, the capacity reset; for command
// 7 the record whose number is in bytes 1-2, a line of the records file, or "0" when it has none.
// Usage: Kontrolcu.exe port [records file]
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace EVVOLIN
{
    public static class Kontrolcu
    {
        public static void Main(string[] args)
        {
            TcpListener dinleyici = new TcpListener(IPAddress.Loopback, Convert.ToInt32(args[0]));
            dinleyici.Start();
            Console.WriteLine("Kontrolcü (stand-in) dinliyor: " + dinleyici.LocalEndpoint);
            Dinle(dinleyici, args.Length > 1 ? args[1] : null);
        }

        public static void Dinle(TcpListener dinleyici, string kayitlar)
        {
            while (true)
            {
                using (TcpClient tcp = dinleyici.AcceptTcpClient())
                {
                    NetworkStream ns = tcp.GetStream();
                    byte[] cerceve = new byte[9];
                    int n = 0, k;
                    while (n < 9 && (k = ns.Read(cerceve, n, 9 - n)) > 0) n += k;
                    string cevap = Cevap(cerceve, kayitlar);
                    Console.WriteLine(string.Join(" ", cerceve) + " -> " + cevap);
                    byte[] b = Encoding.UTF8.GetBytes(cevap);
                    ns.Write(b, 0, b.Length);
                }
            }
        }

        static string Cevap(byte[] c, string kayitlar)
        {
            int toplam = 0;
            for (int i = 0; i < 7; i++) toplam += c[i];
            if (c[7] != toplam % 256 || c[8] != 9) return "0";
            if (c[0] == 6) return "1";
            if (c[0] == 7 && kayitlar != null)
            {
                string[] satirlar = File.ReadAllLines(kayitlar);
                int no = c[1] * 256 + c[2];
                if (no < satirlar.Length) return satirlar[no];
            }
            return "0";
        }
    }
}
