// Stand-in for the tool that builds the vehicle search index read by AOVehicleSelector
// (013_AlneTiaControls): the real one and its vehicle catalogue are not available. It writes a
// Lucene 4.8 index with the fields AOVehicleSelector searches and reads, from a ';'-separated
// vehicle file whose header line names the fields (vehicles.csv next to the program).
//
// Usage: LuceneIndexBuilder.exe [vehicle file] [index directory]
//   defaults: vehicles.csv next to the program, Index/de-DE next to the program
//   (MainForm.LuceneIndexPath: <BaseDirectoryPath>/Index/<data model culture>)
using System;
using System.IO;
using Lucene.Net.Analysis.Standard;
using Lucene.Net.Documents;
using Lucene.Net.Index;
using Lucene.Net.Store;
using Lucene.Net.Util;

namespace LuceneIndexBuilder
{
	public static class Program
	{
		/// <summary>
		/// Fields kept as one exact term: the Id the tooltip looks up and the year/month values
		/// ("YYYYMM") the make year range queries compare.
		/// </summary>
		private static readonly string[] ExactFields = { "Id", "ProductionStartYearMonth", "ProductionEndYearMonth", "ProductionEndOriginal" };

		public static int Main(string[] args)
		{
			string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
			string dataFile = args.Length > 0 ? args[0] : Path.Combine(baseDirectory, "vehicles.csv");
			string indexDirectory = args.Length > 1 ? args[1] : Path.Combine(Path.Combine(baseDirectory, "Index"), "de-DE");

			int count = BuildIndex(dataFile, indexDirectory);
			Console.WriteLine(count + " vehicles indexed in " + indexDirectory);
			return 0;
		}

		/// <summary>Writes (replaces) the index in indexDirectory; returns the number of vehicles.</summary>
		public static int BuildIndex(string dataFile, string indexDirectory)
		{
			string[] lines = File.ReadAllLines(dataFile);
			string[] fields = lines[0].Split(';');
			int count = 0;

			IndexWriterConfig config = new IndexWriterConfig(LuceneVersion.LUCENE_48, new StandardAnalyzer(LuceneVersion.LUCENE_48));
			config.OpenMode = OpenMode.CREATE;

			using (FSDirectory directory = FSDirectory.Open(indexDirectory))
			using (IndexWriter writer = new IndexWriter(directory, config))
			{
				for (int i = 1; i < lines.Length; i++)
				{
					if (lines[i].Trim().Length == 0) continue;

					string[] values = lines[i].Split(';');
					Document document = new Document();
					for (int f = 0; f < fields.Length && f < values.Length; f++)
					{
						if (values[f].Length == 0) continue;

						if (Array.IndexOf(ExactFields, fields[f]) >= 0)
							document.Add(new StringField(fields[f], values[f], Field.Store.YES));
						else
							document.Add(new TextField(fields[f], values[f], Field.Store.YES));
					}
					writer.AddDocument(document);
					count++;
				}
				writer.Commit();
			}
			return count;
		}
	}
}
