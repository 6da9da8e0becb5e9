using System.Text;

namespace TTR_01
{
	static class Utils
	{
        //*
        public static int be2u16(byte[] bbb, int i)
        {   // Старший байт первым
            return bbb[i] << 8 | bbb[i + 1];
        }
        //*
        public static uint be2u32(byte[] bbb, int i)
        {   // Старший регистр первым
            return (uint)be2u16(bbb, i) << 16 | (uint)be2u16(bbb, i + 2);
        }
        //*
        public static string Text(byte[] bbb, int i, int n)
        {   // Текст cp1251, два символа в регистре
            return Encoding.GetEncoding(1251).GetString(bbb, i, n).TrimEnd(' ', '\0');
        }
	}
}
