/*
 * Static form fields: the assembly directory from its CodeBase, plus two strings starting empty.
 */
using System;
using System.Reflection;

namespace Talvovio
{
	public partial class MainForm
	{
		static string path = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetName().CodeBase);
		private static string selectedProject = String.Empty;
		private static string formatted_report = String.Empty;
	}
}
