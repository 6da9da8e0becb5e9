/*
 * Carries exchange-log text and request results (success flag, integer tag, answer object) as
 * EventArgs, and orders port names by their non-digit prefix and then by their trailing number.
 */
using System;
using System.Collections.Generic;

namespace TTR_01
{
    //* Сообщение для журнала обмена
    public class MdbsMessEventArg : EventArgs
    {
        public string Message { get; private set; }
        public MdbsMessEventArg(string message)
        {
            Message = message;
        }
    }
    //* Окончание запроса: признак, тег и ответ
    public class MdbsCtrlEventsArg : EventArgs
    {
        public bool NotError { get; private set; }
        public int Tag { get; private set; }
        public object AnswerObject { get; private set; }
        public MdbsCtrlEventsArg(bool notError, int tag, object answer)
        {
            NotError = notError;
            Tag = tag;
            AnswerObject = answer;
        }
    }
    //* Порты по префиксу, затем по номеру: COM2 < COM10
    public class ComPortComparer : IComparer<string>
    {
        public int Compare(string x, string y)
        {
            // TrimEnd strips only the trailing digits, so "COM10" gives the prefix "COM" and
            // leaves "10" to be parsed below.
            string px = x.TrimEnd("0123456789".ToCharArray());
            string py = y.TrimEnd("0123456789".ToCharArray());
            int c = string.CompareOrdinal(px, py);
            if(c != 0)
                return c;
            long nx = 0, ny = 0;
            // A suffix that is empty or too big for long fails TryParse and counts as 0, so "COM"
            // ties with "COM0". "COM2" against "COM10" compares 2 with 10 and sorts first, unlike
            // an ordinal string compare.
            long.TryParse(x.Substring(px.Length), out nx);
            long.TryParse(y.Substring(py.Length), out ny);
            return nx.CompareTo(ny);
        }
    }
}
