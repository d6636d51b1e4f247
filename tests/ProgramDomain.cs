using System;
using System.Globalization;
using System.IO;
using System.Threading;

namespace AlneTia.Tests
{
	/// <summary>
	/// Runs a test in a domain that has executed an entry point, as the program's domain has: the request header
	/// names the program's entry assembly, which the test runner's domain lacks.
	/// </summary>
	internal static class ProgramDomain
	{
		private static readonly Lazy<string> EntryPoint = new Lazy<string>(() =>
		{
			string path = Path.Combine(Path.GetTempPath(), "AlneTiaTests-" + Guid.NewGuid().ToString("N") + ".exe");
			new Microsoft.CSharp.CSharpCodeProvider().CompileAssemblyFromSource(
				new System.CodeDom.Compiler.CompilerParameters { GenerateExecutable = true, OutputAssembly = path }, "class EntryPoint { static void Main() { } }");
			return path;
		});

		public static void Run(CrossAppDomainDelegate test, string dataName = null, object data = null)
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture;
			AppDomain program = AppDomain.CreateDomain("Program", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
			try
			{
				program.ExecuteAssembly(EntryPoint.Value);
				if (dataName != null)
				{
					program.SetData(dataName, data);
				}
				program.DoCallBack(test);
			}
			finally
			{
				AppDomain.Unload(program);
				Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = culture;
			}
		}
	}
}
