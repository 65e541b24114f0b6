// Part of the plain stand-in for SQL Server (see Program.cs): the in-memory catalog and the few
// statements that ErpDll sends, answered with SQL Server's error numbers and texts. Written from
// what ErpDll sends; bodies of procedures, functions, views and triggers are kept, not compiled.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    /// <summary>What a statement gives back: an error, a result set, or a row count.</summary>
    public class Outcome
    {
        public int ErrorNumber;
        public string ErrorText;
        public string[] Columns;
        public List<string[]> Rows;
        public long? RowCount;

        public static Outcome Error(int number, string text) { return new Outcome { ErrorNumber = number, ErrorText = text }; }
    }

    public class Column
    {
        public string Name;
        public bool Nullable;
    }

    /// <summary>A table, a table type, a procedure, a function, a view, a trigger or a constraint.</summary>
    public class DbObject
    {
        public string Name;
        public string XType;              // U, TT, P, FN, V, TR, PK, UQ
        public string Body;
        public DbObject Parent;           // the table of a trigger or a constraint
        public string[] PrimaryKey;
        public List<Column> Columns = new List<Column>();
        public Dictionary<string, string[]> Indexes = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        public Column FindColumn(string name)
        {
            return Columns.FirstOrDefault(c => string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }

    public class Catalog
    {
        const RegexOptions Opt = RegexOptions.IgnoreCase | RegexOptions.Singleline;
        const string NamePattern = @"([\w\[\]\.#]+)";

        readonly Dictionary<string, DbObject> objects = new Dictionary<string, DbObject>(StringComparer.OrdinalIgnoreCase);

        /// <summary>Strips [ ] and a dbo. prefix.</summary>
        public static string CleanName(string name)
        {
            name = name.Replace("[", "").Replace("]", "").Trim();
            if (name.StartsWith(".")) name = name.Substring(1);
            if (name.StartsWith("dbo.", StringComparison.OrdinalIgnoreCase)) name = name.Substring(4);
            return name;
        }

        static string[] SplitList(string list)
        {
            return list.Split(',').Select(c => CleanName(c)).ToArray();
        }

        /// <summary>Splits at the commas that stand outside brackets and quotes.</summary>
        static List<string> SplitTopLevel(string text)
        {
            var items = new List<string>();
            int depth = 0, start = 0;
            bool quoted = false;
            for (int i = 0; i < text.Length; i++)
            {
                char c = text[i];
                if (c == '\'') quoted = !quoted;
                else if (quoted) continue;
                else if (c == '(') depth++;
                else if (c == ')') depth--;
                else if (c == ',' && depth == 0)
                {
                    items.Add(text.Substring(start, i - start).Trim());
                    start = i + 1;
                }
            }
            items.Add(text.Substring(start).Trim());
            return items;
        }

        static Outcome Syntax(string sql)
        {
            // The word named here is always the first word of the text, whereas SQL Server names
            // the token where parsing failed.
            string near = sql.Trim().Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault() ?? "";
            return Outcome.Error(102, "Incorrect syntax near '" + near + "'.");
        }

        static Outcome Done(long? count = null) { return new Outcome { RowCount = count }; }

        DbObject Find(string name, params string[] xtypes)
        {
            DbObject o;
            if (objects.TryGetValue(CleanName(name), out o) && xtypes.Contains(o.XType)) return o;
            return null;
        }

        /// <summary>Runs one statement; parameters holds the values of sp_executesql.</summary>
        public Outcome Execute(string sql, IDictionary<string, string> parameters)
        {
            lock (objects)
            {
                string text = sql.Trim();
                while (text.StartsWith("(") && text.EndsWith(")")) text = text.Substring(1, text.Length - 2).Trim();
                Match m;
                // CREATE TEMPORARY TABLE is stored as a plain table in this same catalog, though
                // SQL Server has no such statement and answers it with a syntax error.
                if ((m = Regex.Match(text, @"^create\s+(table|temporary\s+table|type)\s+" + NamePattern + @"\s*(as\s+table\s*)?\((.*)\)$", Opt)).Success)
                    return CreateTable(CleanName(m.Groups[2].Value), m.Groups[1].Value.ToLower() == "type" ? "TT" : "U", m.Groups[4].Value);
                if ((m = Regex.Match(text, @"^create\s+index\s+(?:(\S+)\s+)?on\s+" + NamePattern + @"\s*\((.*)\)$", Opt)).Success)
                    return CreateIndex(m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value);
                if ((m = Regex.Match(text, @"^alter\s+table\s+" + NamePattern + @"\s+(.*)$", Opt)).Success)
                    return AlterTable(m.Groups[1].Value, m.Groups[2].Value.Trim());
                if ((m = Regex.Match(text, @"^drop\s+index\s+" + NamePattern + @"\s+on\s+" + NamePattern + "$", Opt)).Success)
                    return DropIndex(CleanName(m.Groups[1].Value), m.Groups[2].Value);
                if ((m = Regex.Match(text, @"^create\s+trigger\s+" + NamePattern + @"\s+on\s+" + NamePattern, Opt)).Success)
                    return CreateTrigger(CleanName(m.Groups[1].Value), m.Groups[2].Value, text);
                if ((m = Regex.Match(text, @"^create\s+(procedure|proc|function|view)\s+" + NamePattern, Opt)).Success)
                    return CreateRoutine(CleanName(m.Groups[2].Value), m.Groups[1].Value.ToLower(), text);
                if ((m = Regex.Match(text, @"^drop\s+(procedure|proc|function|view|trigger|type|table|temporary\s+table)\s+" + NamePattern + "$", Opt)).Success)
                    return Drop(m.Groups[1].Value.ToLower(), CleanName(m.Groups[2].Value));
                if ((m = Regex.Match(text, @"^update\s+" + NamePattern + @"\s+set\s", Opt)).Success)
                    return Find(m.Groups[1].Value, "U") == null ? InvalidObject(m.Groups[1].Value) : Done(0);
                if ((m = Regex.Match(text, @"^select\s+\*\s+from\s+" + NamePattern + @"\s+where\s+1\s*=\s*2$", Opt)).Success)
                    return EmptySelect(m.Groups[1].Value);
                if ((m = Regex.Match(text, @"^select\s+(.+?)\s+from\s+(sysobjects|sys\.types|information_schema\.tables|information_schema\.columns)(?:\s+where\s+(.*))?$", Opt)).Success)
                    return Lookup(m.Groups[1].Value, m.Groups[2].Value.ToLower(), m.Groups[3].Value, parameters);
                return Syntax(text);
            }
        }

        static Outcome InvalidObject(string name)
        {
            return Outcome.Error(208, "Invalid object name '" + CleanName(name) + "'.");
        }

        static Outcome Exists(string name)
        {
            return Outcome.Error(2714, "There is already an object named '" + name + "' in the database.");
        }

        Outcome CreateTable(string name, string xtype, string items)
        {
            // Table types share one name space with tables and routines here, so a type and a
            // table of the same name clash with 2714; SQL Server keeps type names in sys.types,
            // apart from object names.
            if (objects.ContainsKey(name)) return Exists(name);
            var table = new DbObject { Name = name, XType = xtype };
            foreach (string item in SplitTopLevel(items))
            {
                Match pk = Regex.Match(item, @"^primary\s+key\s*\((.*)\)$", Opt);
                // A table-level PRIMARY KEY is only recorded on the table. Unlike SQL Server, no
                // PK constraint appears in sysobjects or Indexes, and its columns stay nullable
                // unless written NOT NULL. A PRIMARY KEY written after a column's type is not
                // recognised.
                if (pk.Success) { table.PrimaryKey = SplitList(pk.Groups[1].Value); continue; }
                string[] words = item.Split(new[] { ' ', '\t', '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                if (words.Length == 0) return Syntax(")");
                string column = CleanName(words[0]);
                if (table.FindColumn(column) != null)
                    return Outcome.Error(2705, "Column names in each table must be unique. Column name '" + column + "' in table '" + name + "' is specified more than once.");
                // The column's data type is neither kept nor required, whereas SQL Server rejects
                // a plain column definition without one.
                table.Columns.Add(new Column { Name = column, Nullable = !Regex.IsMatch(item, @"\bnot\s+null\b", Opt) });
            }
            foreach (string column in table.PrimaryKey ?? new string[0])
                if (table.FindColumn(column) == null)
                    return Outcome.Error(1911, "Column name '" + column + "' does not exist in the target table or view.");
            objects[name] = table;
            return Done();
        }

        Outcome CreateIndex(string index, string tableName, string list)
        {
            if (index.Trim() == "" || list.Trim() == "") return Outcome.Error(102, "Incorrect syntax near '" + (index.Trim() == "" ? "on" : ")") + "'.");
            DbObject table = Find(tableName, "U", "TT");
            if (table == null)
                return Outcome.Error(1088, "Cannot find the object \"" + CleanName(tableName) + "\" because it does not exist or you do not have permissions.");
            index = CleanName(index);
            if (table.Indexes.ContainsKey(index))
                return Outcome.Error(1913, "The operation failed because an index or statistics with name '" + index + "' already exists on table '" + table.Name + "'.");
            string[] columns = SplitList(list);
            foreach (string column in columns)
                if (table.FindColumn(column) == null)
                    return Outcome.Error(1911, "Column name '" + column + "' does not exist in the target table or view.");
            table.Indexes[index] = columns;
            return Done();
        }

        Outcome AlterTable(string tableName, string action)
        {
            DbObject table = Find(tableName, "U");
            if (table == null)
                return Outcome.Error(4902, "Cannot find the object \"" + CleanName(tableName) + "\" because it does not exist or you do not have permissions.");
            Match m;
            if ((m = Regex.Match(action, @"^add\s+constraint\s+" + NamePattern + @"\s+(primary\s+key|unique)\s*\((.*)\)$", Opt)).Success)
                return AddConstraint(table, CleanName(m.Groups[1].Value), m.Groups[2].Value.ToLower().StartsWith("primary") ? "PK" : "UQ", SplitList(m.Groups[3].Value));
            if ((m = Regex.Match(action, @"^drop\s+constraint\s+" + NamePattern + "$", Opt)).Success)
            {
                DbObject constraint = Find(m.Groups[1].Value, "PK", "UQ");
                if (constraint == null || constraint.Parent != table)
                    return Outcome.Error(3728, "'" + CleanName(m.Groups[1].Value) + "' is not a constraint.");
                objects.Remove(constraint.Name);
                table.Indexes.Remove(constraint.Name);
                if (constraint.XType == "PK") table.PrimaryKey = null;
                return Done();
            }
            // MODIFY COLUMN is treated like ALTER COLUMN, though SQL Server does not accept
            // MODIFY.
            if ((m = Regex.Match(action, @"^(?:alter|modify)\s+column\s+" + NamePattern + @"(.*)$", Opt)).Success)
            {
                Column column = table.FindColumn(CleanName(m.Groups[1].Value));
                if (column == null)
                    return Outcome.Error(4924, "ALTER TABLE ALTER COLUMN failed because column '" + CleanName(m.Groups[1].Value) + "' does not exist in table '" + table.Name + "'.");
                column.Nullable = !Regex.IsMatch(m.Groups[2].Value, @"\bnot\s+null\b", Opt);
                return Done();
            }
            if ((m = Regex.Match(action, @"^add\s+" + NamePattern + @"(.*)$", Opt)).Success)
            {
                string name = CleanName(m.Groups[1].Value);
                if (table.FindColumn(name) != null)
                    return Outcome.Error(2705, "Column names in each table must be unique. Column name '" + name + "' in table '" + table.Name + "' is specified more than once.");
                table.Columns.Add(new Column { Name = name, Nullable = !Regex.IsMatch(m.Groups[2].Value, @"\bnot\s+null\b", Opt) });
                return Done();
            }
            return Syntax(action);
        }

        Outcome AddConstraint(DbObject table, string name, string xtype, string[] columns)
        {
            if (objects.ContainsKey(name)) return Exists(name);
            if (xtype == "PK" && table.PrimaryKey != null)
                return Outcome.Error(1779, "Table '" + table.Name + "' already has a primary key defined on it.");
            foreach (string column in columns)
            {
                Column found = table.FindColumn(column);
                if (found == null)
                    return Outcome.Error(1911, "Column name '" + column + "' does not exist in the target table or view.");
                if (xtype == "PK" && found.Nullable)
                    return Outcome.Error(8111, "Cannot define PRIMARY KEY constraint on nullable column in table '" + table.Name + "'.");
            }
            objects[name] = new DbObject { Name = name, XType = xtype, Parent = table };
            table.Indexes[name] = columns;
            if (xtype == "PK") table.PrimaryKey = columns;
            return Done();
        }

        Outcome DropIndex(string index, string tableName)
        {
            DbObject table = Find(tableName, "U", "TT");
            DbObject constraint = Find(index, "PK", "UQ");
            if (constraint != null && constraint.Parent != table) constraint = null;
            if (table == null || !table.Indexes.ContainsKey(index))
                return Outcome.Error(3701, "Cannot drop the index '" + CleanName(tableName) + "." + index + "', because it does not exist or you do not have permission.");
            if (constraint != null)
                return Outcome.Error(3723, "An explicit DROP INDEX is not allowed on index '" + table.Name + "." + index + "'. It is being used for " + (constraint.XType == "PK" ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint enforcement.");
            table.Indexes.Remove(index);
            return Done();
        }

        Outcome CreateTrigger(string name, string tableName, string body)
        {
            DbObject table = Find(tableName, "U", "V");
            if (table == null)
                return Outcome.Error(8197, "The object '" + CleanName(tableName) + "' does not exist or is invalid for this operation.");
            if (objects.ContainsKey(name)) return Exists(name);
            objects[name] = new DbObject { Name = name, XType = "TR", Body = body, Parent = table };
            return Done();
        }

        Outcome CreateRoutine(string name, string kind, string body)
        {
            if (objects.ContainsKey(name)) return Exists(name);
            string xtype = kind == "function" ? "FN" : kind == "view" ? "V" : "P";
            objects[name] = new DbObject { Name = name, XType = xtype, Body = body };
            return Done();
        }

        Outcome Drop(string kind, string name)
        {
            var xtypes = new Dictionary<string, string> { { "procedure", "P" }, { "proc", "P" }, { "function", "FN" }, { "view", "V" }, { "trigger", "TR" }, { "type", "TT" }, { "table", "U" } };
            string xtype = kind.StartsWith("temporary") ? "U" : xtypes[kind];
            DbObject found = Find(name, xtype);
            if (found == null)
                return Outcome.Error(3701, "Cannot drop the " + (kind == "proc" ? "procedure" : kind) + " '" + name + "', because it does not exist or you do not have permission.");
            objects.Remove(found.Name);
            foreach (DbObject child in objects.Values.Where(o => o.Parent == found).ToList())
                objects.Remove(child.Name);
            return Done();
        }

        Outcome EmptySelect(string tableName)
        {
            DbObject table = Find(tableName, "U", "V");
            if (table == null) return InvalidObject(tableName);
            // A view's Columns list is never filled, so selecting from a view gives a result with
            // no columns, where SQL Server gives the view's columns.
            return new Outcome { Columns = table.Columns.Select(c => c.Name).ToArray(), Rows = new List<string[]>(), RowCount = 0 };
        }

        /// <summary>
        /// sysobjects (name, xtype), sys.types (name), information_schema.tables (TABLE_NAME) and
        /// information_schema.columns (TABLE_NAME, COLUMN_NAME, IS_NULLABLE), filtered by one
        /// "column = value" where the value is @name, a quoted literal or object_id(...) of either.
        /// </summary>
        Outcome Lookup(string selectList, string source, string where, IDictionary<string, string> parameters)
        {
            string[] columns;
            IEnumerable<string[]> rows;
            switch (source)
            {
                case "sysobjects":
                    columns = new[] { "name", "xtype" };
                    rows = objects.Values.Select(o => new[] { o.Name, o.XType });
                    break;
                case "sys.types":
                    columns = new[] { "name" };
                    // Only table types are listed, whereas SQL Server's sys.types also holds the
                    // built-in and other user types.
                    rows = objects.Values.Where(o => o.XType == "TT").Select(o => new[] { o.Name });
                    break;
                case "information_schema.tables":
                    columns = new[] { "TABLE_NAME" };
                    // Views are left out of both lookups, though SQL Server's
                    // INFORMATION_SCHEMA.TABLES and COLUMNS list them too.
                    rows = objects.Values.Where(o => o.XType == "U").Select(o => new[] { o.Name });
                    break;
                default:
                    columns = new[] { "TABLE_NAME", "COLUMN_NAME", "IS_NULLABLE" };
                    rows = objects.Values.Where(o => o.XType == "U")
                        .SelectMany(o => o.Columns.Select(c => new[] { o.Name, c.Name, c.Nullable ? "YES" : "NO" }));
                    break;
            }
            if (where.Trim() != "")
            {
                Match m = Regex.Match(where.Trim(), @"^(\w+)\s*=\s*(?:object_id\s*\((.*)\)|(.*))$", Opt);
                string value = m.Groups[2].Success ? m.Groups[2].Value : m.Groups[3].Value;
                if (!Regex.IsMatch(value, @"^\s*(?:N?'[^']*'|@\w+)(?:\s*\+\s*(?:N?'[^']*'|@\w+))*\s*$", Opt)) return Syntax(where);
                string filter = m.Groups[1].Value;
                // sysobjects has no id column here, so a filter on id compares names instead. Then
                // id = object_id('X') finds X as SQL Server would, but selecting id gives error
                // 207.
                if (filter.ToLower() == "id") filter = "name";
                int index = Array.FindIndex(columns, c => string.Equals(c, filter, StringComparison.OrdinalIgnoreCase));
                if (index < 0) return Outcome.Error(207, "Invalid column name '" + filter + "'.");
                // The value is a concatenation of quoted literals and parameters.
                string literal = "";
                foreach (Match part in Regex.Matches(value, @"N?'([^']*)'|(@\w+)"))
                {
                    string piece = part.Groups[1].Value;
                    if (part.Groups[2].Success && (parameters == null || !parameters.TryGetValue(part.Groups[2].Value, out piece)))
                        return Outcome.Error(137, "Must declare the scalar variable \"" + part.Groups[2].Value + "\".");
                    literal += piece;
                }
                // Brackets and a dbo. prefix are stripped from the compared value, so name =
                // 'dbo.X' matches X here. SQL Server compares the name column as written and finds
                // no row.
                literal = CleanName(literal);
                rows = rows.Where(r => string.Equals(r[index], literal, StringComparison.OrdinalIgnoreCase));
            }
            int[] picked;
            if (selectList.Trim() == "*") picked = Enumerable.Range(0, columns.Length).ToArray();
            else
            {
                string[] wanted = selectList.Split(',').Select(c => c.Trim()).ToArray();
                picked = new int[wanted.Length];
                for (int i = 0; i < wanted.Length; i++)
                {
                    picked[i] = Array.FindIndex(columns, c => string.Equals(c, wanted[i], StringComparison.OrdinalIgnoreCase));
                    if (picked[i] < 0) return Outcome.Error(207, "Invalid column name '" + wanted[i] + "'.");
                }
            }
            List<string[]> result = rows.Select(r => picked.Select(i => r[i]).ToArray()).ToList();
            return new Outcome { Columns = picked.Select(i => columns[i]).ToArray(), Rows = result, RowCount = result.Count };
        }
    }
}
