/*
 * Opens an OLAP analyzer loader control in a form, using the connection string and MDX query given
 * as the first two arguments (or built-in defaults), shows its view manager and graph, and runs
 * the form.
 */
using System;
using System.Windows.Forms;

using GARRETRA.RENLAREL.OlapAnalyzer.LoaderShim;

namespace OlapViewerExample
{
	/// <summary>
	/// Opens a cube in the OLAP analyzer loader control:
	/// OlapViewerExample.exe [connection string] [MDX query]
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// Each argument falls back on its own, so with one argument the query still uses the
			// default.
			string connectionString = (args.Length > 0) ? args[0] : "Provider=OLAP;Data Source=localhost;Initial Catalog=Sales";
			string mdx = (args.Length > 1) ? args[1] : "SELECT [Time].[Year].Members ON COLUMNS, [Product].[Line].Members ON ROWS FROM [Sales]";

			Form form = new Form();
			form.Text = "OLAP Analyzer";
			form.ClientSize = new System.Drawing.Size(672, 424);

			OlapAnalyzerLoaderShim analyzer = new OlapAnalyzerLoaderShim();
			analyzer.Dock = DockStyle.Fill;
			form.Controls.Add(analyzer);

			analyzer.OpenNewCube(connectionString, mdx);
			analyzer.ViewManagerVisible = true;
			analyzer.GraphVisible = true;

			Application.Run(form);
		}
	}
}
