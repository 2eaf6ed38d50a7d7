// Part of the SQL Server stand-in: splits a batch into statements and rewrites the T-SQL that the
// code and the schema use and SQLite lacks: CONVERT with the dd/mm styles 3 and 103, SELECT TOP (n),
// DELETE without FROM and int IDENTITY(1,1). Dates are kept as text yyyy-MM-dd HH:mm:ss.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class TSql
{
    static readonly Regex ConvertCall = new Regex(@"\bconvert\s*\(", RegexOptions.IgnoreCase);
    static readonly Regex Top = new Regex(@"\bSELECT\s+(DISTINCT\s+)?TOP\s*(?:\(\s*(\d+)\s*\)|(\d+))", RegexOptions.IgnoreCase);
    static readonly Regex DayMonthYear = new Regex(@"^\s*(\d{1,2})/(\d{1,2})/(\d{4}|\d{2})(?:\s+(\d{1,2}):(\d{2})(?::(\d{2}))?\s*([AaPp][Mm])?)?\s*$");

    public static List<string> Split(string batch)
    {
        List<string> statements = new List<string>();
        StringBuilder current = new StringBuilder();
        bool quoted = false;
        for (int i = 0; i < batch.Length; i++)
        {
            char c = batch[i];
            if (c == '\'')
                quoted = !quoted;
            if (!quoted && c == '-' && i + 1 < batch.Length && batch[i + 1] == '-')
            {
                while (i < batch.Length && batch[i] != '\n')
                    i++;
                continue;
            }
            if (!quoted && c == ';')
            {
                Add(statements, current);
                continue;
            }
            current.Append(c);
        }
        Add(statements, current);
        return statements;
    }

    static void Add(List<string> statements, StringBuilder current)
    {
        if (current.ToString().Trim().Length > 0)
            statements.Add(current.ToString());
        current.Clear();
    }

    public static string Rewrite(string sql)
    {
        sql = Regex.Replace(sql, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)", "INTEGER", RegexOptions.IgnoreCase);
        sql = Regex.Replace(sql, @"\bDELETE\s+(?!FROM\b)", "DELETE FROM ", RegexOptions.IgnoreCase);
        sql = Converts(sql);
        Match m;
        while ((m = Top.Match(sql)).Success)
        {
            int end = Close(sql, m.Index + m.Length);
            sql = sql.Substring(0, end) + " LIMIT " + (m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value) + sql.Substring(end);
            sql = sql.Substring(0, m.Index) + "SELECT " + m.Groups[1].Value + sql.Substring(m.Index + m.Length);
        }
        return sql;
    }

    // The index of the parenthesis that closes the group open at start, or the end of the text.
    static int Close(string sql, int start)
    {
        int depth = 0;
        bool quoted = false;
        for (int i = start; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'')
                quoted = !quoted;
            else if (!quoted && c == '(')
                depth++;
            else if (!quoted && c == ')' && depth-- == 0)
                return i;
        }
        return sql.Length;
    }

    // CONVERT(type, value[, style]) -> tsql_convert('type', value, style)
    static string Converts(string sql)
    {
        Match m = ConvertCall.Match(sql);
        while (m.Success)
        {
            int open = m.Index + m.Length;
            int end = Close(sql, open);
            List<string> args = new List<string>();
            int depth = 0, from = open;
            bool quoted = false;
            for (int i = open; i <= end; i++)
            {
                char c = i < end ? sql[i] : ',';
                if (c == '\'')
                    quoted = !quoted;
                else if (!quoted && c == '(')
                    depth++;
                else if (!quoted && c == ')')
                    depth--;
                else if (!quoted && depth == 0 && c == ',')
                {
                    args.Add(sql.Substring(from, i - from).Trim());
                    from = i + 1;
                }
            }
            string call = "tsql_convert('" + args[0].ToLowerInvariant().Replace(" ", "") + "', " + Converts(args[1]) + ", " + (args.Count > 2 ? args[2] : "0") + ")";
            sql = sql.Substring(0, m.Index) + call + sql.Substring(Math.Min(end + 1, sql.Length));
            m = ConvertCall.Match(sql, m.Index + call.Length);
        }
        return sql;
    }

    public static void Register(SqliteConnection db)
    {
        db.CreateFunction<string, object, long, string>("tsql_convert", ConvertValue, true);
    }

    static string ConvertValue(string type, object value, long style)
    {
        if (value == null || value is DBNull)
            return null;
        string text = Convert.ToString(value, CultureInfo.InvariantCulture);
        if (type.Contains("char"))
        {
            DateTime? date = Tds.ToDate(text);
            // Only styles 3 and 103 reshape a date. Any other style leaves the stored yyyy-MM-dd
            // text as it is, where SQL Server would format it by that style.
            if (date != null && (style == 3 || style == 103))
                text = date.Value.ToString(style == 3 ? "dd/MM/yy" : "dd/MM/yyyy", CultureInfo.InvariantCulture);
            Match size = Regex.Match(type, @"\((\d+)\)");
            if (size.Success && text.Length > int.Parse(size.Groups[1].Value))
                text = text.Substring(0, int.Parse(size.Groups[1].Value));
            return text;
        }
        if (type == "date" || type == "datetime")
        {
            // The style is not consulted here, so a slashed date is always read day first. SQL
            // Server reads it by the given style or, without one, by the session's date format.
            DateTime? date = Tds.ToDate(text) ?? FromDayMonthYear(text);
            if (date == null)
                throw new FormatException("Conversion failed when converting date and/or time from character string.");
            return (type == "date" ? date.Value.Date : date.Value).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }
        // Any other target type, such as int, gives back the text unchanged instead of converting
        // it as SQL Server would.
        return text;
    }

    // dd/mm/yy or dd/mm/yyyy, with an optional time (h:mm[:ss] [AM|PM]).
    static DateTime? FromDayMonthYear(string text)
    {
        Match m = DayMonthYear.Match(text);
        if (!m.Success)
            return null;
        int day = int.Parse(m.Groups[1].Value), month = int.Parse(m.Groups[2].Value), year = int.Parse(m.Groups[3].Value);
        if (m.Groups[3].Value.Length == 2)
            year += year < 50 ? 2000 : 1900;
        int hour = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0;
        if (m.Groups[7].Success)
            hour = hour % 12 + (char.ToUpperInvariant(m.Groups[7].Value[0]) == 'P' ? 12 : 0);
        if (month < 1 || month > 12 || day < 1 || day > DateTime.DaysInMonth(year, month) || hour > 23)
            return null;
        return new DateTime(year, month, day, hour, m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0, m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0);
    }
}
