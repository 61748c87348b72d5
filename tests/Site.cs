/*
 * Gives each test its own SQLite database and serves the UID02135A page in process. The
 * constructor makes a temp directory, points DataDirectory at it and runs db/schema.sql, which it
 * finds by climbing parent directories. Sql runs further statements against that database. Page
 * wraps a query string in an HttpContext and captures the response. Dispose clears the context and
 * deletes the directory. Tests run one at a time because DataDirectory and HttpContext.Current are
 * shared across the process.
 */
using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Web;
using Mono.Data.Sqlite;
using Ixlelin.UserPanel;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Ixlelin.Tests
{
	/// <summary>
	/// A fresh database made from db/schema.sql for each test, and the page served over a query string
	/// </summary>
	public class Site : IDisposable
	{
		/// <summary>
		/// A GUID without dashes keeps each test's directory distinct.
		/// </summary>
		private string _Dir = Path.Combine(Path.GetTempPath(), "ixlelin-" + Guid.NewGuid().ToString("N"));

		static Site()
		{
			//----Mono's ASP.NET, once started, reads settings from the web.config of a hosted site; these tests keep App.config
			FieldInfo objField = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.Static | BindingFlags.NonPublic);
			object objSystem = objField.GetValue(null);
			// The value is read first, then HttpRuntime's static constructor is run here, and the
			// saved object is written back afterwards.
			RuntimeHelpers.RunClassConstructor(typeof(HttpRuntime).TypeHandle);
			objField.SetValue(null, objSystem);
		}

		public Site()
		{
			Directory.CreateDirectory(_Dir);
			AppDomain.CurrentDomain.SetData("DataDirectory", _Dir);
			// The loop climbs parent directories until one holds db/schema.sql; TrimEnd('/') stops
			// GetDirectoryName from returning the same directory.
			string cDir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(cDir, "db", "schema.sql"))) cDir = Path.GetDirectoryName(cDir.TrimEnd('/'));
			Sql(File.ReadAllText(Path.Combine(cDir, "db", "schema.sql")));
		}

		public object Sql(string cSQL)
		{
			// Each call opens its own connection to ixlelin.db in this test's directory.
			using (SqliteConnection objConnection = new SqliteConnection("Data Source=" + Path.Combine(_Dir, "ixlelin.db")))
			{
				objConnection.Open();
				SqliteCommand objCommand = objConnection.CreateCommand();
				objCommand.CommandText = cSQL;
				return objCommand.ExecuteScalar();
			}
		}

		/// <summary>
		/// A caller may pass a page instance to use; otherwise each call builds a new one.
		/// </summary>
		public string Page(string cQuery, UID02135AUI objPage = null)
		{
			StringWriter objWriter = new StringWriter();
			HttpContext.Current = new HttpContext(new HttpRequest("UID02135A.aspx", "http://127.0.0.1/UID02135A.aspx", cQuery), new HttpResponse(objWriter));
			(objPage ?? new UID02135AUI()).ProcessRequest(HttpContext.Current);
			return objWriter.ToString();
		}

		public string Post(string cQuery, string cLiveBlock = "DEMO")
		{
			return Page("ZZLiveBlock=" + cLiveBlock + "&IsPostBack=1&" + cQuery);
		}

		public static string Value(string cHtml, string cName)
		{
			int n = cHtml.IndexOf("name=\"" + cName + "\"");
			if (n < 0) return null;
			// Takes the first value attribute after the name, and the +7 skips past value=" to the
			// start of the text.
			n = cHtml.IndexOf("value=\"", n) + 7;
			return HttpUtility.HtmlDecode(cHtml.Substring(n, cHtml.IndexOf('"', n) - n));
		}

		public void Dispose()
		{
			// Clearing the context keeps a later test from seeing this request.
			HttpContext.Current = null;
			Directory.Delete(_Dir, true);
		}
	}
}
