// Заглушка прибора (стенд вместо регулятора отопительного контура, не часть программы).
// Modbus RTU slave на своем конце пары pty: карта регистров, дискретные входы и часовой архив
// из правимого файла данных (device.dat), загрузчик ПО и команды модема.
// Запуск: mono Device.exe <порт> <файл данных> <файл образа flash>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Text;

namespace TTR_01.Stubs
{
    static class Device
    {
        static readonly int[] Map = { 0, 16, 300, 18, 600, 3, 1100, 6, 1300, 4, 1600, 14,
                                      2100, 4, 3100, 10, 0x1000, 512, 0x2001, 2 };
        static ushort[] mem = new ushort[0x2003];
        static bool[] mapped = new bool[0x2003];
        static bool[] inputs = new bool[8];
        static ushort[,] recs = new ushort[896, 16];
        static string appText, loaderText, flashFile;
        static bool loader;
        static byte[] flash = new byte[0];
        static TimeSpan clockOffset;
        static Encoding cp1251 = Encoding.GetEncoding(1251);

        static void Main(string[] args)
        {
            for(int i = 0; i < Map.Length; i += 2)
                for(int a = Map[i]; a < Map[i] + Map[i + 1]; a++)
                    mapped[a] = true;
            Load(args[1]);
            flashFile = args[2];
            SetText(0, 16, appText);
            SerialPort sp = new SerialPort(args[0], 115200);
            // A frame is taken as ended when a 10 ms read brings no bytes. This is not the
            // 3.5-character silence of Modbus RTU, and the port speed is fixed at 115200.
            sp.ReadTimeout = 10;
            sp.Open();
            List<byte> buf = new List<byte>();
            byte[] b = new byte[512];
            while(true)
            {   // Кадр кончается паузой
                try
                {
                    int n = sp.Read(b, 0, b.Length);
                    for(int i = 0; i < n; i++)
                        buf.Add(b[i]);
                    continue;
                }
                catch(TimeoutException) { }
                if(buf.Count == 0)
                    continue;
                byte[] ans = Answer(buf.ToArray());
                buf.Clear();
                if(ans != null)
                    sp.Write(ans, 0, ans.Length);
            }
        }

        // Файл данных: строки "reg адрес значения...", "u32 адрес значение", "text адрес регистров текст",
        // "inputs b0..b7", "app текст", "loader текст", "rec номер гггг-ММ-дд ЧЧ:мм T1 T2 T3 T4 T5 клапан входы тип"
        static void Load(string path)
        {
            foreach(string raw in File.ReadAllLines(path, Encoding.UTF8))
            {
                string line = raw.Trim();
                if(line.Length == 0 || line[0] == '#')
                    continue;
                string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                switch(w[0])
                {
                    case "reg":
                        for(int i = 2; i < w.Length; i++)
                            mem[int.Parse(w[1]) + i - 2] = (ushort)short.Parse(w[i]);
                        break;
                    case "u32":
                        uint u = uint.Parse(w[2]);
                        mem[int.Parse(w[1])] = (ushort)(u >> 16);
                        mem[int.Parse(w[1]) + 1] = (ushort)u;
                        break;
                    case "text":
                        SetText(int.Parse(w[1]), int.Parse(w[2]), Rest(line, 3));
                        break;
                    case "inputs":
                        for(int i = 0; i < 8; i++)
                            inputs[i] = w[i + 1] == "1";
                        break;
                    case "app":
                        appText = Rest(line, 1);
                        break;
                    case "loader":
                        loaderText = Rest(line, 1);
                        break;
                    case "rec":
                        int n = int.Parse(w[1]);
                        DateTime t = DateTime.ParseExact(w[2] + " " + w[3], "yyyy-MM-dd HH:mm", CultureInfo.InvariantCulture);
                        recs[n, 0] = (ushort)(t.Day + (t.Hour << 8));
                        recs[n, 1] = (ushort)(t.Year - 2000 + (t.Month << 8));
                        for(int i = 4; i < w.Length; i++)
                            recs[n, i - 2] = (ushort)short.Parse(w[i]);
                        break;
                }
            }
        }
        static string Rest(string line, int words)
        {   // Текст после первых слов строки
            for(int i = 0; i < words; i++)
                line = line.Substring(line.IndexOf(' ') + 1).TrimStart();
            return line;
        }
        static void SetText(int addr, int n, string text)
        {   // Два символа в регистре, старший байт первым, дополнение пробелами
            byte[] b = cp1251.GetBytes(text.PadRight(2 * n).Substring(0, 2 * n));
            for(int i = 0; i < n; i++)
                mem[addr + i] = (ushort)(b[2 * i] << 8 | b[2 * i + 1]);
        }

        static byte[] Answer(byte[] req)
        {
            string s = Encoding.ASCII.GetString(req);
            // Input starting with AT or +++ is answered as a modem command even after CONNECT,
            // whereas a Hayes modem in online data mode passes such bytes on to the line.
            if(s.StartsWith("+++") || s.StartsWith("AT", StringComparison.OrdinalIgnoreCase))
                return Modem(s.Trim().ToUpperInvariant());
            if(req.Length < 4 || Crc(req, req.Length) != 0)
                return null;
            // Requests to address 0 are dropped without action, whereas Modbus carries out
            // broadcast writes in every slave without replying.
            if(req[0] != mem[600])
                return null;
            int fn = req[1];
            int addr = req[2] << 8 | req[3];
            int n = req.Length > 5 ? req[4] << 8 | req[5] : 0;
            List<byte> ans = new List<byte> { req[0], req[1] };
            switch(fn)
            {
                case 2:
                    if(addr + n > 8 || n == 0)
                        return Exception(req, 2);
                    ans.Add(1);
                    int bits = 0;
                    for(int i = 0; i < n; i++)
                        if(inputs[addr + i])
                            bits |= 1 << i;
                    ans.Add((byte)bits);
                    break;
                case 3:
                    // A zero count or more than 125 registers gets exception code 2 here, whereas
                    // Modbus uses code 3 for an illegal quantity. The same holds for function 2's
                    // zero count, and function 16 has no 123-register limit.
                    if(!IsMapped(addr, n) || n > 125)
                        return Exception(req, 2);
                    Clock(false);
                    ans.Add((byte)(2 * n));
                    for(int i = 0; i < n; i++)
                        Add(ans, mem[addr + i]);
                    break;
                case 16:
                    if(!IsMapped(addr, n) || req[6] != 2 * n)
                        return Exception(req, 2);
                    for(int i = 0; i < n; i++)
                        mem[addr + i] = (ushort)(req[7 + 2 * i] << 8 | req[8 + 2 * i]);
                    Write(addr, n);
                    Add(ans, (ushort)addr);
                    Add(ans, (ushort)n);
                    break;
                case 20:
                    ans.Add(0);
                    for(int p = 3; p + 7 <= req.Length - 2 && p < 3 + req[2]; p += 7)
                    {
                        int file = req[p + 1] << 8 | req[p + 2];
                        int rec = req[p + 3] << 8 | req[p + 4];
                        int len = req[p + 5] << 8 | req[p + 6];
                        if(req[p] != 6 || file != 1 || rec > 895 || len > 16 || len == 0)
                            return Exception(req, 2);
                        ans.Add((byte)(2 * len + 1));
                        ans.Add(6);
                        for(int i = 0; i < len; i++)
                            Add(ans, recs[rec, i]);
                    }
                    ans[2] = (byte)(ans.Count - 3);
                    break;
                default:
                    return Exception(req, 1);
            }
            return Frame(ans);
        }
        static bool IsMapped(int addr, int n)
        {
            for(int a = addr; a < addr + n; a++)
                if(a >= mapped.Length || !mapped[a])
                    return false;
            return n > 0;
        }
        static void Write(int addr, int n)
        {   // Действия записи
            if(addr == 0 && n == 2 && mem[0] == 0x0800 && mem[1] == 0x2000)
            {   // Переключение приложение <-> загрузчик
                loader = !loader;
                if(loader)
                    flash = new byte[0];
                else
                    File.WriteAllBytes(flashFile, flash);
                SetText(0, 16, loader ? loaderText : appText);
            }
            else if(addr < 16)
                SetText(0, 16, loader ? loaderText : appText);
            else if(addr == 0x2001 || addr == 0x2002)
            {   // Страница: буфер -> flash или flash -> буфер
                int page = mem[addr];
                if(flash.Length < page + 1024)
                    Array.Resize(ref flash, page + 1024);
                for(int i = 0; i < 512; i++)
                    if(addr == 0x2001)
                    {
                        flash[page + 2 * i] = (byte)(mem[0x1000 + i] >> 8);
                        flash[page + 2 * i + 1] = (byte)mem[0x1000 + i];
                    }
                    else
                        mem[0x1000 + i] = (ushort)(flash[page + 2 * i] << 8 | flash[page + 2 * i + 1]);
            }
            else if(addr <= 3103 && addr + n > 3100)
                Clock(true);
        }
        static void Clock(bool set)
        {   // Часы: время ПК плюс смещение последней установки
            if(set)
            {
                DateTime t = new DateTime(2000 + (mem[3103] & 0xFF), mem[3103] >> 8, mem[3102] & 0xFF,
                                          mem[3102] >> 8, mem[3101] & 0xFF, mem[3101] >> 8);
                clockOffset = t - DateTime.Now;
            }
            DateTime d = DateTime.Now + clockOffset;
            mem[3100] = (ushort)(d.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)d.DayOfWeek);
            mem[3101] = (ushort)(d.Minute + (d.Second << 8));
            mem[3102] = (ushort)(d.Day + (d.Hour << 8));
            mem[3103] = (ushort)(d.Year - 2000 + (d.Month << 8));
        }
        static byte[] Modem(string cmd)
        {   // Модем: AT... -> OK, ATD<номер> -> CONNECT 9600 (без номера NO CARRIER)
            string ans = "OK";
            if(cmd.StartsWith("ATD"))
                ans = cmd.Substring(3).TrimStart('T', 'P', ' ').Length > 0 ? "CONNECT 9600" : "NO CARRIER";
            return Encoding.ASCII.GetBytes("\r\n" + ans + "\r\n");
        }
        static byte[] Exception(byte[] req, byte code)
        {
            return Frame(new List<byte> { req[0], (byte)(req[1] | 0x80), code });
        }
        static void Add(List<byte> ans, ushort v)
        {
            ans.Add((byte)(v >> 8));
            ans.Add((byte)v);
        }
        static byte[] Frame(List<byte> ans)
        {
            int crc = Crc(ans.ToArray(), ans.Count);
            ans.Add((byte)crc);
            ans.Add((byte)(crc >> 8));
            return ans.ToArray();
        }
        static int Crc(byte[] b, int n)
        {   // CRC-16 Modbus
            int crc = 0xFFFF;
            for(int i = 0; i < n; i++)
            {
                crc ^= b[i];
                for(int j = 0; j < 8; j++)
                    crc = (crc & 1) != 0 ? crc >> 1 ^ 0xA001 : crc >> 1;
            }
            return crc;
        }
    }
}
