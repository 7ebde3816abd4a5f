// Stand-in for the Stimulsoft reporting engine (a report renderer and printer): a template is
// plain text where {name} is a variable and {Table.Column} a value of the registered XML data; a
// line with a column placeholder repeats once per row of that table. Print appends the rendered
// text to print.txt in the working folder.
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using Stimulsoft.Report.Dictionary;

namespace Stimulsoft.Report
{
    public class StiReport
    {
        static readonly Regex Placeholder = new Regex(@"\{([^{}.]+)(?:\.([^{}]+))?\}");
        string template = "";
        Dictionary<string, object> variables = new Dictionary<string, object>();

        public StiDictionary Dictionary { get; } = new StiDictionary();

        /// <summary>The text that the last Render or Print built.</summary>
        public string RenderedText { get; private set; }

        public void Load(string path)
        {
            template = File.ReadAllText(path);
            variables.Clear();
        }

        public object this[string name]
        {
            get { object value; return variables.TryGetValue(name, out value) ? value : null; }
            set { variables[name] = value; }
        }

        public void ScriptUpdate()
        {
        }

        public void Compile()
        {
        }

        public void Render(bool showProgress)
        {
            StringBuilder text = new StringBuilder();
            foreach (string line in template.Replace("\r\n", "\n").Split('\n'))
            {
                string table = null;
                foreach (Match m in Placeholder.Matches(line))
                    if (m.Groups[2].Success)
                        table = m.Groups[1].Value;
                if (table == null)
                {
                    text.AppendLine(Fill(line, null));
                    continue;
                }
                System.Data.DataTable rows = Dictionary.FindTable(table);
                if (rows != null)
                    foreach (System.Data.DataRow row in rows.Rows)
                        text.AppendLine(Fill(line, row));
            }
            RenderedText = text.ToString();
        }

        string Fill(string line, System.Data.DataRow row)
        {
            return Placeholder.Replace(line, m =>
            {
                if (!m.Groups[2].Success)
                    return System.Convert.ToString(this[m.Groups[1].Value]);
                string column = m.Groups[2].Value;
                return row != null && row.Table.Columns.Contains(column) ? System.Convert.ToString(row[column]) : "";
            });
        }

        public void Print(bool showPrintDialog)
        {
            Render(false);
            File.AppendAllText("print.txt", RenderedText + "\f\n");
        }
    }
}

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        public List<StiDatabase> Databases { get; } = new List<StiDatabase>();

        internal System.Data.DataTable FindTable(string name)
        {
            foreach (StiDatabase database in Databases)
            {
                StiXmlDatabase xml = database as StiXmlDatabase;
                if (xml != null && xml.Data.Tables.Contains(name))
                    return xml.Data.Tables[name];
            }
            return null;
        }
    }

    public class StiDatabase
    {
        public string Name { get; set; }
    }

    /// <summary>A SQL Server connection; the plain-text templates read no SQL.</summary>
    public class StiSqlDatabase : StiDatabase
    {
        public string ConnectionString { get; set; }

        public StiSqlDatabase(string name, string connectionString)
        {
            Name = name;
            ConnectionString = connectionString;
        }
    }

    /// <summary>Data read from an XML file written by DataSet.WriteXml.</summary>
    public class StiXmlDatabase : StiDatabase
    {
        public System.Data.DataSet Data { get; } = new System.Data.DataSet();

        public StiXmlDatabase(string name, string pathSchema, string pathData)
        {
            Name = name;
            Data.ReadXml(pathData);
        }
    }
}
