/*
 * Wraps SharpZipLib to extract archives into a folder, build archives from files, streams or a
 * whole folder tree, and list the file names an archive holds. All ExtractToFolder overloads feed
 * a ZipInputStream into one shared loop. That loop checks that each entry stays under the
 * destination, creates folders and writes files block by block. During extraction the Overwrite
 * event asks the caller about existing files, and the overwriteAllFiles field remembers an
 * "overwrite all" answer for the rest of that call. The compressing methods follow one order: open
 * a ZipOutputStream, set level and comment, then for each source call PutNextEntry and copy bytes
 * in blockSize chunks, then Finish.
 */
namespace AlneTia.Utils.Compression
{
  using System;
  using System.Collections.Specialized;
  using System.IO;
  using ICSharpCode.SharpZipLib.Zip;

  /// <summary>
  /// Signature for the Overwrite event; the handler answers by setting fields on the passed
  /// OverwriteEventArgs.
  /// </summary>
  public delegate void OverwiteEventHandler(object sender, OverwriteEventArgs e);

  public delegate void ProgressEventHandler(object sender, ProgressEventArgs e);

  public class Zip
  {
    /// <summary>
    /// Raised only for a file that already exists on disk, and only while no "overwrite all" answer
    /// has been given in this extraction.
    /// </summary>
    public event OverwiteEventHandler Overwrite;
    /// <summary>
    /// Raised once per extracted file entry, including entries whose existing file was kept rather
    /// than overwritten.
    /// </summary>
    public event ProgressEventHandler Progress;

    /// <summary>
    /// Per-instance state set by an Overwrite handler; one Zip object should not run two
    /// extractions at once, since they would share this flag.
    /// </summary>
    bool overwriteAllFiles;

    /// <summary>
    /// Extract a ZipfileContent to FolderName
    /// </summary>
    /// <param name="zipFileName">ZipfileName</param>
    /// <param name="folderName">Destination path</param>
    /// <param name="blockSize">file blocksize</param>
    public void ExtractToFolder(string zipFileName, string folderName, int blockSize) 
    {
      this.overwriteAllFiles = false;
      // The using blocks dispose both streams even when extraction throws, unlike the other
      // overloads, which call Close only after a normal return.
      using(var fs = File.Open(zipFileName, FileMode.Open, FileAccess.Read)) 
      using(var zipInputStream = new ZipInputStream(fs))
      {
        this.ExtractToFolderInternal(zipInputStream, folderName, blockSize, null);
      }
    }
    /// <summary>
    /// Extract a ZipfileContent to FolderName
    /// </summary>
    /// <param name="zipStream">ZipStream</param>
    /// <param name="folderName">Destination path</param>
    /// <param name="blockSize">file blocksize</param>
    public void ExtractToFolder(Stream zipStream, string folderName, int blockSize) 
    {
      // Every overload resets the overwrite-all choice, so an earlier answer does not carry over.
      this.overwriteAllFiles = false;
      var zipInputStream = new ZipInputStream(zipStream);
      this.ExtractToFolderInternal(zipInputStream, folderName, blockSize, null);
      zipInputStream.Close();
    }
    /// <summary>
    /// Extract a ZipfileContent to FolderName
    /// </summary>
    /// <param name="zipFileName">ZipfileName</param>
    /// <param name="folderName">Destination path</param>
    /// <param name="blockSize">file blocksize</param>
    /// <param name="password">Password</param>
    public void ExtractToFolder(string zipFileName, string folderName, int blockSize, string password)
    {
      this.overwriteAllFiles = false;
      var zipInputStream = new ZipInputStream(File.Open(zipFileName, FileMode.Open, FileAccess.Read));
      this.ExtractToFolderInternal(zipInputStream, folderName, blockSize, password);
      zipInputStream.Close();
    }
    /// <summary>
    /// Extract a ZipfileContent to FolderName
    /// </summary>
    /// <param name="zipStream">ZipStream</param>
    /// <param name="folderName">Destination path</param>
    /// <param name="blockSize">file blocksize</param>
    /// <param name="password">Password</param>
    public void ExtractToFolder(Stream zipStream, string folderName, int blockSize, string password)
    {
      this.overwriteAllFiles = false;
      var zipInputStream = new ZipInputStream(zipStream);
      this.ExtractToFolderInternal(zipInputStream, folderName, blockSize, password);
      zipInputStream.Close();
    }
    /// <summary>
    /// Extract the ZipfileContent to a Folder
    /// </summary>
    /// <param name="zipInputStream"></param>
    /// <param name="folderName">FolderName to Extract</param>
    /// <param name="blockSize">Filebuffer</param>
    private void ExtractToFolderInternal(ZipInputStream zipInputStream, string folderName, int blockSize, string password)
    {
      // A null password leaves the stream's password unset, so encrypted entries cannot be read.
      if (password != null)
      {
        zipInputStream.Password = password;
      }

      ZipEntry zipEntry;
      // Loops until GetNextEntry returns null or stops with the header-signature error handled
      // below.
      while(true) 
      {
        try
        {
          zipEntry = zipInputStream.GetNextEntry();
        }
        catch(ZipException ex)
        {
          // A ZipException whose message starts with this text ends the loop quietly, keeping the
          // entries already written; any other ZipException is rethrown to the caller.
          if (ex.Message.StartsWith("Wrong Local header signature"))
          {
            break;
          }
          else
          {
            throw;
          }
        }
        if (zipEntry == null)
        {
          break;
        }

        // For an entry "docs/a.txt" this gives "docs" and "a.txt"; for a folder entry "docs/" the
        // file name is empty, and for a root entry "a.txt" the directory is empty, so fullDir
        // becomes folderName itself.
        string directoryName = Path.GetDirectoryName(zipEntry.Name);
        string filename      = Path.GetFileName(zipEntry.Name);

        string fullDir = Path.Combine(folderName, directoryName);
        // The target must resolve under folderName before anything is created; an entry such as
        // "../x.txt" throws here and stops the whole extraction.
        if (!IsInsideFolder(folderName, Path.Combine(fullDir, filename ?? String.Empty)))
        {
          throw new ZipException("Entry '" + zipEntry.Name + "' would be extracted outside the destination folder");
        }
        // Folders are created even for directory-only entries, so empty folders in the archive
        // appear on disk.
        if (!String.IsNullOrEmpty(directoryName))
        {
          Directory.CreateDirectory(fullDir);
        }

        if (filename != null)
        {
          // Empty file names mark directory entries, which get no file and no Progress event.
          if (filename.Length > 0)
          {
            bool save = true;
            // Once a handler has chosen "overwrite all", later existing files are replaced without
            // asking.
            if (!this.overwriteAllFiles)
            {
              if (File.Exists(Path.Combine(fullDir, filename)))
              {
                // With no handler attached, save stays true and an existing file is replaced
                // without asking.
                if (Overwrite != null)
                {
                  // With a handler attached, the file is kept unless the handler sets Overwrite or
                  // OverwriteAllFiles.
                  save = false;
                  OverwriteEventArgs oea = new OverwriteEventArgs();
                  oea.Filename   = filename;
                  oea.Foldername = fullDir;
                  this.Overwrite(this, oea);
                  // Cancel ends the whole extraction: files written so far remain, and no Progress
                  // event is raised for this file.
                  if (oea.Cancel)
                  {
                    zipInputStream.Close();
                    return;
                  }
                  if (oea.Overwrite || oea.OverwriteAllFiles)
                  {
                    save = true;
                  }
                  if (oea.OverwriteAllFiles)
                  {
                    this.overwriteAllFiles = true;
                  }
                }
              }
            }
            string fileFullName = Path.Combine(fullDir, filename);
            // File.Create truncates an existing file, so a kept file is left untouched only
            // because this branch is skipped.
            if (save)
            {
              using (FileStream fileStream = File.Create(fileFullName))
              {
               // Entries with zero compressed size produce an empty file without reading the
               // stream.
               if(zipEntry.CompressedSize != 0) {
                int size;
                byte[] data = new byte[blockSize];
                do 
                {
                  // Reads the current entry's decompressed data until Read returns 0 at the
                  // entry's end; blockSize must be positive, or Read would return 0 at once and
                  // the file would stay empty.
                  size = zipInputStream.Read(data, 0, data.Length);
                  if (size > 0) 
                  {
                    fileStream.Write(data, 0, size);
                  }
                } while (size > 0);
              }
              }
            }
            // Fires after the save decision, so the path is reported whether the file was written
            // or kept.
            if (this.Progress != null)
            {
              this.Progress(this, new ProgressEventArgs(fileFullName));
            }
          }
        }
      }
    }

    /// <summary>
    /// Resolves both paths to absolute form and ends each with a separator, so "C:\out" becomes
    /// "C:\out\" and "C:\outside\x" does not match it as a prefix; the comparison ignores case.
    /// </summary>
    private static bool IsInsideFolder(string baseFolder, string path)
    {
      string separator = Path.DirectorySeparatorChar.ToString();
      // An empty base folder resolves against the current directory.
      string basePath = Path.GetFullPath(String.IsNullOrEmpty(baseFolder) ? "." : baseFolder);
      if (!basePath.EndsWith(separator))
      {
        basePath += separator;
      }
      string fullPath = Path.GetFullPath(String.IsNullOrEmpty(path) ? "." : path);
      if (!fullPath.EndsWith(separator))
      {
        fullPath += separator;
      }
      return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// ZipFiles
    /// </summary>
    /// <param name="sourceFileNames">Files as FileArray</param>
    /// <param name="zipFileName">Zipfile</param>
    /// <param name="blockSize">blocksize</param>
    /// <param name="zipLevel">level 0-9</param>
    /// <param name="includePaths">Include pathes</param>
    /// <param name="comment">Zip comment</param>
    public void ZipFiles(string[] sourceFileNames, string zipFileName, int blockSize, int zipLevel, bool includePaths, string comment)
    {
      // FileMode.CreateNew makes the call throw if the archive file already exists.
      ZipOutputStream zipOutputStream = new ZipOutputStream(File.Open(zipFileName, FileMode.CreateNew));

      zipOutputStream.SetLevel(zipLevel);
      if (comment != null)
      {
        zipOutputStream.SetComment(comment);
      }

      for (int i = 0; i < sourceFileNames.Length; i++)
      {
        string relativeName;
        FileInfo fi = new FileInfo(sourceFileNames[i]);
        if (includePaths)
        {
          // With paths included, the entry name is everything from the first backslash of the full
          // path: "C:\data\a.txt" gives "\data\a.txt", dropping only the drive part.
          int firstDirDelim = fi.FullName.IndexOf('\\');
          if (firstDirDelim > -1)
          {
            relativeName = fi.FullName.Substring(firstDirDelim, fi.FullName.Length - firstDirDelim);
          }
          else
          {
            relativeName = fi.FullName;
          }
        }
        else
        {
          // Without paths, only the file name is stored, so two sources with the same name give
          // two entries with the same name.
          relativeName = fi.Name;
        }

        ZipEntry zipEntry = new ZipEntry(relativeName);
        zipOutputStream.PutNextEntry(zipEntry);

        FileStream fileInputStream = new FileStream(sourceFileNames[i], FileMode.Open, FileAccess.Read);
        byte[] buffer = new byte[blockSize];
        int length = 0;
        // Copies until the byte count reaches the file's length; an empty file reads 0 once and
        // ends at once.
        do
        {
          int bytesRead = fileInputStream.Read(buffer, 0, buffer.Length);
          zipOutputStream.Write(buffer, 0, bytesRead);

          length += bytesRead;
        } while (length < fileInputStream.Length);

        fileInputStream.Close();
      }
      zipOutputStream.Finish();
      zipOutputStream.Close();
    }
    /// <summary>
    /// ZipFiles
    /// </summary>
    /// <param name="sourceFileNames">Files as FileArray</param>
    /// <param name="zipFileName">Zipfile</param>
    /// <param name="blockSize">blocksize</param>
    /// <param name="zipLevel">level 0-9</param>
    /// <param name="includePaths">Include pathes</param>
    /// <param name="comment">Zip comment</param>
    /// <param name="password">Password</param>
    public void ZipFiles(string[] sourceFileNames, string zipFileName, int blockSize, int zipLevel, bool includePaths, string comment, string password)
    {
      // Same steps as the overload above, except the password is applied to the output stream
      // before level and comment are set.
      ZipOutputStream zipOutputStream = new ZipOutputStream(File.Open(zipFileName, FileMode.CreateNew));

      if (password != null)
      {
        zipOutputStream.Password = password;
      }



      zipOutputStream.SetLevel(zipLevel);
      if (comment != null)
      {
        zipOutputStream.SetComment(comment);
      }

      for (int i = 0; i < sourceFileNames.Length; i++)
      {
        string relativeName;
        FileInfo fi = new FileInfo(sourceFileNames[i]);
        if (includePaths)
        {
          int firstDirDelim = fi.FullName.IndexOf('\\');
          if (firstDirDelim > -1)
          {
            relativeName = fi.FullName.Substring(firstDirDelim, fi.FullName.Length - firstDirDelim);
          }
          else
          {
            relativeName = fi.FullName;
          }
        }
        else
        {
          relativeName = fi.Name;
        }

        ZipEntry zipEntry = new ZipEntry(relativeName);
        zipOutputStream.PutNextEntry(zipEntry);

        FileStream fileInputStream = new FileStream(sourceFileNames[i], FileMode.Open, FileAccess.Read);
        byte[] buffer = new byte[blockSize];
        int length = 0;
        do
        {
          int bytesRead = fileInputStream.Read(buffer, 0, buffer.Length);
          zipOutputStream.Write(buffer, 0, bytesRead);

          length += bytesRead;
        } while (length < fileInputStream.Length);

        fileInputStream.Close();
      }
      zipOutputStream.Finish();
      zipOutputStream.Close();
    }

    /// <summary>
    /// ZipStream
    /// </summary>
    /// <param name="inputStream">Stream source</param>
    /// <param name="zipFileName">Zipfile</param>
    /// <param name="fileName">FileName</param>
    /// <param name="blockSize">blocksize</param>
    /// <param name="zipLevel">level 0-9</param>
    /// <param name="comment">Zip comment</param>
    public void ZipStream(Stream inputStream, string zipFileName, string fileName, int blockSize, int zipLevel, string comment)
    {
      // The file is created exclusively and closed here after the overload below returns.
      Stream outputStream = File.Open(zipFileName, FileMode.CreateNew);
      ZipStream(inputStream, outputStream, fileName, blockSize, zipLevel, comment);
      outputStream.Close();
    }
    /// <summary>
    /// Writes inputStream as one entry named fileName into outputStream; inputStream must support
    /// seeking, since its Position and Length are used.
    /// </summary>
    public void ZipStream(Stream inputStream, Stream outputStream, string fileName, int blockSize, int zipLevel, string comment)
    {
      // Remembers the caller's position so the stream is left where it was found after being read
      // from the start.
      long positionBak = inputStream.Position;

      var zipOutputStream = new ZipOutputStream(outputStream);

      zipOutputStream.SetLevel(zipLevel);
      if (comment != null)
      {
        zipOutputStream.SetComment(comment);
      }

      var zipEntry = new ZipEntry(fileName);
      zipOutputStream.PutNextEntry(zipEntry);

      inputStream.Position = 0;
      var buffer = new byte[blockSize];
      var length = 0;
      do
      {
        var bytesRead = inputStream.Read(buffer, 0, buffer.Length);
        zipOutputStream.Write(buffer, 0, bytesRead);

        length += bytesRead;
      } while (length < inputStream.Length);

      inputStream.Position = positionBak;

      // Finish writes the archive's closing records, but zipOutputStream is not closed, so
      // outputStream stays for the caller to close.
      zipOutputStream.Finish();
    }

    /// <summary>
    /// ZipStreams into one ZIP-File
    /// </summary>
    /// <param name="inputStreams">Stream source</param>
    /// <param name="fileNames">FileName</param>
    /// <param name="zipFileName">Zipfile</param>
    /// <param name="blockSize">blocksize</param>
    /// <param name="zipLevel">level 0-9</param>
    /// <param name="comment">Zip comment</param>
    public void ZipStreams(Stream[] inputStreams, string[] fileNames, string zipFileName, int blockSize, int zipLevel, string comment)
    {
      Stream outputStream = File.Open(zipFileName, FileMode.CreateNew);
      ZipStreams(inputStreams, fileNames, outputStream, blockSize, zipLevel, comment);
      outputStream.Close();
    }
    /// <summary>
    /// Writes one entry per stream into destStream after checking all inputs, so no entry is
    /// written when any check fails.
    /// </summary>
    public void ZipStreams(Stream[] inputStreams, string[] fileNames, Stream destStream, int blockSize, int zipLevel, string comment)
    {
      if (inputStreams.Length != fileNames.Length)
        throw new Exception("ZipStreams: Sie müssen dieselbe Anzahl von Streams und Dateinamen übergeben");

      for (int i = 0; i < inputStreams.Length; i++)
      {
        if (inputStreams[i] == null)
          throw new Exception("Mindestens einer der übergebenen Eingabe-Streams ist null");
      }

      for (int i = 0; i < inputStreams.Length; i++)
      {
        if (fileNames[i] == null || fileNames[i].Length == 0)
          throw new Exception("Mindestens einer der übergebenen Dateinamen ist null oder leer");
      }

      // extra For-Schleife für Überprüfung, da oben ggf. Fehler geworfen wird
      for (int i = 0; i < inputStreams.Length; i++)
      {
        // Each pair is compared twice, and names that differ only in case, such as "A.txt" and
        // "a.txt", count as duplicates.
        for (int j = 0; j < inputStreams.Length; j++)
        {
          if (i != j && fileNames[i].ToLower() == fileNames[j].ToLower())
            throw new Exception("Mindestens zwei der übergebenen Dateinamen sind identisch");
        }
      }

      // Like the single-stream ZipStream, only Finish is called, so destStream stays open for the
      // caller.
      ZipOutputStream zipOutputStream = new ZipOutputStream(destStream);

      //	configure compression level
      zipOutputStream.SetLevel(zipLevel);
      if (comment != null)
        zipOutputStream.SetComment(comment);

      for (int i = 0; i < inputStreams.Length; i++)
      {
        zipOutputStream.PutNextEntry(new ZipEntry(fileNames[i]));

        // Each input is read from the start and then left at position 0, not at the position it
        // had before the call.
        inputStreams[i].Position = 0;
        byte[] buffer = new byte[blockSize];
        int length = 0;
        do
        {
          int bytesRead = inputStreams[i].Read(buffer, 0, buffer.Length);
          zipOutputStream.Write(buffer, 0, bytesRead);

          length += bytesRead;
        } while (length < inputStreams[i].Length);

        inputStreams[i].Position = 0;
      }
      zipOutputStream.Finish();
    }

    /// <summary>
    /// ZipFolder
    /// </summary>
    /// <param name="folderName">Folder</param>
    /// <param name="zipFileName">Zipfile</param>
    /// <param name="blockSize">blocksize</param>
    /// <param name="zipLevel">level 0-9</param>
    /// <param name="comment">Zip comment</param>
    public void ZipFolder(string folderName, string zipFileName, int blockSize, int zipLevel, string comment)
    {
      // FileMode.CreateNew makes the call throw if the archive file already exists.
      ZipOutputStream zipOutputStream = new ZipOutputStream(File.Open(zipFileName, FileMode.CreateNew));

      zipOutputStream.SetLevel(zipLevel);
      if (comment != null)
      {
        zipOutputStream.SetComment(comment);
      }

      // The same folder is passed as base and as current folder, so entry names start relative to
      // it.
      this.AddFilesFromFolder(folderName, folderName, zipOutputStream, blockSize);
      zipOutputStream.Finish();
      zipOutputStream.Close();
    }

    /// <summary>
    /// Adds the files of folderName, then recurses into each subfolder depth-first; folders without
    /// files produce no entry of their own.
    /// </summary>
    private void AddFilesFromFolder(string baseFolderName, string folderName, ZipOutputStream zipOutputStream, int blockSize)
    {
      DirectoryInfo directoryInfo = new DirectoryInfo(folderName);

      FileInfo[] files = directoryInfo.GetFiles();
      for (int i = 0; i < files.Length; i++)
      {
        // Builds the entry prefix by removing baseFolderName from the current path: base "C:\src"
        // and folder "C:\src\img" give "\img", then "img\" after the two steps below.
        string dir = folderName.Replace(baseFolderName, "");
        if (dir != null)
        {
          if (dir.StartsWith("\\"))
          {
            dir = dir.Remove(0, 1);
          }
          // For the top folder itself the prefix is empty and becomes "\", so its files are stored
          // as "\name".
          if (!dir.EndsWith("\\"))
          {
            dir += "\\";
          }
        }

        zipOutputStream.PutNextEntry(new ZipEntry(dir + files[i].Name));

        FileStream fileInputStream = files[i].OpenRead();
        byte[] buffer = new byte[blockSize];
        int length = 0;
        do
        {
          int bytesRead = fileInputStream.Read(buffer, 0, buffer.Length);
          zipOutputStream.Write(buffer, 0, bytesRead);

          length += bytesRead;
        } while (length < fileInputStream.Length);

        fileInputStream.Close();
      }
      // Subfolders are handled after all files of this folder, so a folder's files come before its
      // subfolders' entries in the archive.
      DirectoryInfo[] directories = directoryInfo.GetDirectories();
      for (int i = 0; i < directories.Length; i++)
      {
        this.AddFilesFromFolder(baseFolderName, directories[i].FullName, zipOutputStream, blockSize);
      }
    }

    public StringCollection ListFiles(string zipFileName)
    {
      // No password is set, so the entry headers are read as they are stored.
      ZipInputStream zipInputStream = new ZipInputStream(File.Open(zipFileName, FileMode.Open, FileAccess.Read));
      StringCollection stringCollection = ListFiles(zipInputStream);

      zipInputStream.Close();
      return stringCollection;
    }

    /// <summary>
    /// Walks every entry header to the end of the archive without extracting any data.
    /// </summary>
    private StringCollection ListFiles(ZipInputStream zipInputStream)
    {
      StringCollection stringCollection = new StringCollection();

      ZipEntry zipEntry;
      while ((zipEntry = zipInputStream.GetNextEntry()) != null)
      {
        // Folder entries are skipped, and only the last path part is kept, so "a/x.txt" and
        // "b/x.txt" both add "x.txt".
        if (zipEntry.IsFile)
        {
          stringCollection.Add(Path.GetFileName(zipEntry.Name));
        }
      }

      return stringCollection;
    }
  }
}
