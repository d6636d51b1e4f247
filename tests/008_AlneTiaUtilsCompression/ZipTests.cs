/*
 * Round-trips a small folder through the Zip class and checks listing, extraction, progress
 * reporting, overwrite prompts and the handling of a damaged entry header. Each test builds its
 * archive in a fresh temporary folder, which Dispose deletes afterwards. Overwrite handlers steer
 * extraction through OverwriteAllFiles and Cancel. The tests check how often the handler is asked
 * and which files end up replaced.
 */
using System;
using System.Collections.Generic;
using System.IO;
using AlneTia.Utils.Compression;
using Xunit;

namespace AlneTia.Tests
{
	public class ZipTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test, so every test gets its own uniquely named
		/// folder.
		/// </summary>
		private readonly string dir = Path.Combine(Path.GetTempPath(), "ZipTests-" + Guid.NewGuid().ToString("N"));

		public void Dispose()
		{
			Directory.Delete(dir, true);
		}

		/// <summary>
		/// Builds src holding a.txt and sub/b.txt, then zips it to x.zip in the test folder. Every
		/// test that calls this shares the same archive layout.
		/// </summary>
		private string MakeZipOfFolder()
		{
			string src = Path.Combine(dir, "src");
			Directory.CreateDirectory(Path.Combine(src, "sub"));
			File.WriteAllText(Path.Combine(src, "a.txt"), "A");
			File.WriteAllText(Path.Combine(src, "sub", "b.txt"), "B");
			string zipFile = Path.Combine(dir, "x.zip");
			new Zip().ZipFolder(src, zipFile, 4096, 9, "comment");
			return zipFile;
		}

		[Fact]
		public void ZipFolder_ListFiles_ExtractToFolder_RoundTrip()
		{
			string zipFile = MakeZipOfFolder();
			var zip = new Zip();
			// The listing is expected to give bare file names in archive order, without the "sub"
			// folder part.
			Assert.Equal(new[] { "a.txt", "b.txt" }, new List<string>(System.Linq.Enumerable.Cast<string>(zip.ListFiles(zipFile))));

			string outDir = Path.Combine(dir, "out");
			Directory.CreateDirectory(outDir);
			var progress = new List<string>();
			// Progress reports the full output path of each extracted file. The assertion below
			// expects the root file first, then the nested one.
			zip.Progress += (s, e) => progress.Add(e.ProcessedFilePath);
			// The 16 here stands where the other calls pass 4096.
			zip.ExtractToFolder(zipFile, outDir, 16);

			Assert.Equal("A", File.ReadAllText(Path.Combine(outDir, "a.txt")));
			Assert.Equal("B", File.ReadAllText(Path.Combine(outDir, "sub", "b.txt")));
			Assert.Equal(new[] { Path.Combine(outDir, "a.txt"), Path.Combine(outDir, "sub", "b.txt") }, progress);
		}

		[Fact]
		public void ExtractToFolder_OverwriteAllFiles_AsksOnce_AndCancelStops()
		{
			string zipFile = MakeZipOfFolder();
			string outDir = Path.Combine(dir, "out");
			Directory.CreateDirectory(Path.Combine(outDir, "sub"));
			File.WriteAllText(Path.Combine(outDir, "a.txt"), "old");
			File.WriteAllText(Path.Combine(outDir, "sub", "b.txt"), "old");

			var zip = new Zip();
			int asked = 0;
			// Both files already exist. Setting OverwriteAllFiles on the first prompt means the
			// second conflict is overwritten without asking again, so asked stays at 1 and b.txt
			// becomes "B".
			zip.Overwrite += (s, e) => { asked++; e.OverwriteAllFiles = true; };
			zip.ExtractToFolder(zipFile, outDir, 4096, null);
			Assert.Equal(1, asked);
			Assert.Equal("B", File.ReadAllText(Path.Combine(outDir, "sub", "b.txt")));

			File.WriteAllText(Path.Combine(outDir, "a.txt"), "old");
			File.WriteAllText(Path.Combine(outDir, "sub", "b.txt"), "old");
			var cancelling = new Zip();
			int progress = 0;
			// Cancelling at the first conflict must stop the whole extraction. No Progress event
			// fires, not even for a.txt, and b.txt keeps "old".
			cancelling.Overwrite += (s, e) => e.Cancel = true;
			cancelling.Progress += (s, e) => progress++;
			cancelling.ExtractToFolder(zipFile, outDir, 4096, null);
			Assert.Equal(0, progress);
			Assert.Equal("old", File.ReadAllText(Path.Combine(outDir, "sub", "b.txt")));
		}

		[Fact]
		public void ExtractToFolder_ByFileName_AsksAgainAfterAnEarlierOverwriteAll()
		{
			string zipFile = MakeZipOfFolder();
			string outDir = Path.Combine(dir, "out");
			Directory.CreateDirectory(Path.Combine(outDir, "sub"));
			File.WriteAllText(Path.Combine(outDir, "a.txt"), "old");
			var zip = new Zip();
			bool overwriteAll = true;
			int asked = 0;
			zip.Overwrite += (s, e) => { asked++; e.OverwriteAllFiles = overwriteAll; };
			// First call: only a.txt exists, so the handler is asked once (asked = 1) and sets
			// overwrite-all. b.txt is then extracted fresh.
			zip.ExtractToFolder(zipFile, outDir, 4096);

			File.WriteAllText(Path.Combine(outDir, "a.txt"), "old");
			overwriteAll = false;
			// Second call: a.txt and sub/b.txt now both exist, and the handler sets neither flag.
			// Both prompt again (asked = 3), so the earlier overwrite-all must not carry over to a
			// later call on the same Zip.
			zip.ExtractToFolder(zipFile, outDir, 4096);

			Assert.Equal(3, asked);
			// With neither flag set, the existing file is left as it was.
			Assert.Equal("old", File.ReadAllText(Path.Combine(outDir, "a.txt")));
		}

		[Fact]
		public void ExtractToFolder_CorruptLocalHeader_EndsArchive_KeepingEarlierEntries()
		{
			var ms = new MemoryStream();
			// Two entries with contents {1,2,3} and {4} are written to memory.
			new Zip().ZipStreams(new Stream[] { new MemoryStream(new byte[] { 1, 2, 3 }), new MemoryStream(new byte[] { 4 }) }, new[] { "one.bin", "two.bin" }, ms, 4096, 0, null);
			byte[] bytes = ms.ToArray();
			// The scan starts at 4 to step past the first entry's local header at offset 0. It
			// stops at the next "PK\x03\x04" local file header signature, which belongs to the
			// second entry.
			int second = 4;
			while (!(bytes[second] == 'P' && bytes[second + 1] == 'K' && bytes[second + 2] == 3 && bytes[second + 3] == 4))
				second++;
			// Altering the third signature byte means the second header no longer matches.
			// Extraction must end quietly there, keep the first file and not create the second.
			bytes[second + 2] = 9;

			string outDir = Path.Combine(dir, "out");
			Directory.CreateDirectory(outDir);
			new Zip().ExtractToFolder(new MemoryStream(bytes), outDir, 4096);

			Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(outDir, "one.bin")));
			Assert.False(File.Exists(Path.Combine(outDir, "two.bin")));
		}
	}
}
