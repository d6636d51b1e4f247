/*
 * Loads and saves the application's XML configuration, reads a vehicle request from an XML or
 * key=value text import file, and writes downloaded PDFs, response XML, archived requests and
 * equipment items to disk. The constructor must run first: it sets the static executable folder
 * that GetDefaultConfigFilePath needs, and the log folder and name that InitLog and ReadLog share.
 * ReadImportFile picks a parser by file extension. Both parsers write credentials, e-mail and save
 * folders straight into the ConfigurationInfo they are given, then return an InputInfo built from
 * a VehicleInfo and CostInfo. Configuration is read from the user copy under roaming application
 * data when it exists, otherwise from the Data folder beside the executable, and is always saved
 * to the user copy. The save, download and archive methods catch exceptions, log them and return
 * null or nothing to the caller.
 */
using System;
using System.Net;
using System.IO;
using System.Xml;
using System.Globalization;
using System.Text;
using System.ComponentModel;
using System.Collections.Generic;
using AlneTia.Utils;
using AlneTia.Common;
using Environment = System.Environment;

namespace AlneTia.VALUEpilot.Pro.Model
{
  /// <summary>
  /// Instances share the static applicationExecutableFolder, so the most recently constructed
  /// FileService decides where the default configuration is looked up. The log path and file name
  /// are per instance.
  /// </summary>
  public class FileService
  {
    # region Variables
    /// <summary>
    /// The folder where the application executable resides.
    /// </summary>
    private static string applicationExecutableFolder;

    /// <summary>
    /// Logger
    /// </summary>
    private readonly Log logger = new Log("FileService");
    # endregion

    # region Constructor
    /// <summary>
    /// Path.GetDirectoryName turns a path such as "C:\App\Pilot.exe" into "C:\App", which
    /// GetDefaultConfigFilePath later extends to "C:\App\Data\DefaultSettings.xml". Each new
    /// instance overwrites this static value.
    /// </summary>
    public FileService(string applicationExecutablePath)
    {
      applicationExecutableFolder = Path.GetDirectoryName(applicationExecutablePath);

      // The log goes into the same roaming folder as the user configuration. InitLog may later
      // replace it with the current directory if that folder cannot be created.
      logPath = UserDataFolder;
      logFilename = "CorridorLog.txt";
    }
    # endregion

    # region Common functions
    /// <summary>
    /// Checks if the filename is valid.
    /// </summary>
    /// <param name="filename">The filename</param>
    /// <returns>True = valid, False = invalid</returns>
    public static bool IsFilenameValid(string filename)
    {
      // Null and empty names are rejected here, before IndexOfAny is called, because IndexOfAny
      // would throw on a null string.
      if (string.IsNullOrEmpty(filename))
        return false;

      // since only the filename (not path or extension) is vaildated, a further check on 
      // invalid path characters is not performed
      if (filename.IndexOfAny(Path.GetInvalidFileNameChars()) != -1)
        return false;

      // On Windows a name such as "a\b" or "x:y" fails because separators and colons are in the
      // invalid set, while "report 1" passes.
      return true;
    }

    /// <summary>
    /// Removes invalid filename characters. Note: If the relative path is included all \ will
    /// be replaced.
    /// </summary>
    /// <param name="filename">The filename to correct.</param>
    /// <returns>The valid filename.</returns>
    public static string GetValidFilename(string filename)
    {
      // A null name is passed back as null instead of throwing.
      if (filename == null)
        return null;

      // Each invalid character becomes '_'. On Windows, "VW/Golf:3" becomes "VW_Golf_3". The
      // Contains check only skips Replace calls that would change nothing; the result is the same
      // without it.
      foreach (char invalidChar in Path.GetInvalidFileNameChars())
      {
        if (filename.Contains(invalidChar.ToString()))
        {
          filename = filename.Replace(invalidChar, '_');
        }
      }

      return filename;
    }
    # endregion

    # region Configuration
    /// <summary>
    /// The path to the config folder of the %User%\AppData\Roaming.
    /// </summary>
    private static readonly string UserDataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AlneTia\VALUEpilot.pro");

    /// <summary>
    /// Gets the full path to the default configuration file.
    /// </summary>
    /// <returns>The full path to the default configuration file.</returns>
    private static string GetDefaultConfigFilePath()
    {
      // Throws if no FileService has been constructed yet, because applicationExecutableFolder is
      // still null and Path.Combine rejects null.
      return Path.Combine(Path.Combine(applicationExecutableFolder, "Data"), "DefaultSettings.xml");
    }

    /// <summary>
    /// Gets the full path to the user configuration file.
    /// </summary>
    /// <returns>The full path to the user configuration file.</returns>
    private static string GetUserConfigFilePath()
    {
      // This uses the same file name as the default copy, so once a user copy exists it shadows
      // the shipped default in LoadConfiguration.
      return Path.Combine(UserDataFolder, "DefaultSettings.xml");
    }
    # endregion

    # region Import file
    /// <summary>
    /// Reads an xml import file.
    /// </summary>
    /// <param name="importFile">The name of the import file.</param>
    /// <param name="configurationInfo">The configuration.</param>
    /// <returns>Input info.</returns>
    private static InputInfo ReadImportXmlFile(string importFile, ConfigurationInfo configurationInfo)
    {
      // These locals are the values InputInfo receives when an element is missing. The unit
      // strings keep "km", "kW" and "ccm" unless the matching Unit attribute is present.
      int maximumRegionalSearchRadius = 0;
      bool setSearchRadius = false;
      bool returnAsUrl;
      string pdfSaveFolder;
      string pdfFileName = string.Empty;
      string xmlSaveFolder;
      string xmlFileName;
      string transactionId;
      string vehicleType;
      string userId;
      string password;
      string filenumber = string.Empty;
      string equipmentText = string.Empty;
      bool onlyDealerCars;
      string manufacturer = string.Empty;
      string type = string.Empty;
      string model = string.Empty;
      string engineType = string.Empty;
      string gearCategory = string.Empty;
      string platform = string.Empty;
      DateTime firstRegistration = DateTime.MinValue;
      int mileage = 0;
      string unit = "km";
      int power = 0;
      string powerUnit = "kW";
      int volume = 0;
      string volumeUnit = "ccm";
      int numberOfDoors = 0;
      string color = string.Empty;
      string country = string.Empty;
      string postcode = string.Empty;
      string driveType = string.Empty;
      decimal wage = 0;
      decimal painting = 0;
      decimal spareParts = 0;
      decimal repair = 0;
      string currency = string.Empty;
      bool emailSendingEnabled;

      // XML imports never enable e-mail sending; INI imports take this flag from the configuration
      // instead.
      emailSendingEnabled = false;

      // read xml file
      XmlDocument xmlDocument = new XmlDocument();
      // With no resolver, Load does not fetch external DTDs or entities referenced by the import
      // file.
      xmlDocument.XmlResolver = null;
      // A missing or malformed file throws here. Nothing in this method or in ReadImportFile
      // catches it, so the exception reaches the caller.
      xmlDocument.Load(importFile);

      // All paths are relative to the document, so the root element must be Corridor. A missing
      // FileNumber or TransactionId yields null, not an empty string.
      filenumber = xmlDocument.SelectSingleNode(@"Corridor/FileNumber") != null ? xmlDocument.SelectSingleNode(@"Corridor/FileNumber").InnerText : null;
      transactionId = xmlDocument.SelectSingleNode(@"Corridor/TransactionId") != null ? xmlDocument.SelectSingleNode(@"Corridor/TransactionId").InnerText : null;
      // TryParse writes false or 0 when it fails, so a missing or unparsable OnlyDealerCars or
      // Radius gives false or 0. bool.TryParse accepts "true" in any letter case but not "1".
      bool.TryParse(xmlDocument.SelectSingleNode(@"Corridor/OnlyDealerCars") != null ? xmlDocument.SelectSingleNode(@"Corridor/OnlyDealerCars").InnerText : string.Empty, out onlyDealerCars);
      int.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Radius") != null ? xmlDocument.SelectSingleNode(@"Corridor/Radius").InnerText : string.Empty, out maximumRegionalSearchRadius);

      // A missing ReturnAsUrl is parsed as "true". After the inversion on the next line it becomes
      // false, while an explicit "false" becomes true.
      bool.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Documents/ReturnAsUrl") != null ? xmlDocument.SelectSingleNode(@"Corridor/Documents/ReturnAsUrl").InnerText : "true", out returnAsUrl);
      returnAsUrl = !returnAsUrl;
      // Missing folder elements stay null, which leaves the configured folders untouched in the
      // overwrite step below.
      xmlSaveFolder = xmlDocument.SelectSingleNode(@"Corridor/Documents/XmlSaveFolder") != null ? xmlDocument.SelectSingleNode(@"Corridor/Documents/XmlSaveFolder").InnerText : null;
      xmlFileName = xmlDocument.SelectSingleNode(@"Corridor/Documents/XmlFileName") != null ? xmlDocument.SelectSingleNode(@"Corridor/Documents/XmlFileName").InnerText : null;
      pdfSaveFolder = xmlDocument.SelectSingleNode(@"Corridor/Documents/PdfSaveFolder") != null ? xmlDocument.SelectSingleNode(@"Corridor/Documents/PdfSaveFolder").InnerText : null;
      pdfFileName = xmlDocument.SelectSingleNode(@"Corridor/Documents/PdfFileName") != null ? xmlDocument.SelectSingleNode(@"Corridor/Documents/PdfFileName").InnerText : null;

      // Null here means the configured credentials are kept; any present element, even an empty
      // one, replaces them.
      userId = xmlDocument.SelectSingleNode(@"Corridor/User/UserID") != null ? xmlDocument.SelectSingleNode(@"Corridor/User/UserID").InnerText : null;
      password = xmlDocument.SelectSingleNode(@"Corridor/User/UserPassword") != null ? xmlDocument.SelectSingleNode(@"Corridor/User/UserPassword").InnerText : null;

      string emailAdress;
      emailAdress = xmlDocument.SelectSingleNode(@"Corridor/User/Email") != null ? xmlDocument.SelectSingleNode(@"Corridor/User/Email").InnerText : null;

      vehicleType = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/VehicleType") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/VehicleType").InnerText : string.Empty;
      manufacturer = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Manufacturer") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Manufacturer").InnerText : string.Empty;
      type = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Type") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Type").InnerText : string.Empty;
      model = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Model") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Model").InnerText : string.Empty;
      engineType = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/EngineType") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/EngineType").InnerText : string.Empty;
      
      // This has the same effect as the ternary form around it: gearCategory stays empty when the
      // element is missing.
      if (xmlDocument.SelectSingleNode(@"Corridor/Vehicle/GearCategory") != null)
        gearCategory = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/GearCategory").InnerText;
      
      platform = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Platform") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Platform").InnerText : string.Empty;
      int.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/NumberOfDoors") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/NumberOfDoors").InnerText : string.Empty, out numberOfDoors);

      // DateTime.TryParse uses the current culture. A failed or missing date leaves
      // DateTime.MinValue, which is the value TryParse writes on failure.
      DateTime.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/FirstRegistrationDate") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/FirstRegistrationDate").InnerText : string.Empty, out firstRegistration);

      // int.TryParse here rejects thousands separators, so a mileage of "120.000" gives 0.
      int.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Mileage") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Mileage").InnerText : string.Empty, out mileage);
      // The Unit attribute is read only when the Mileage element and its Unit attribute exist;
      // otherwise the unit keeps "km". Power, Volume and Costs below follow the same pattern.
      unit = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Mileage") != null && xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Mileage").Attributes["Unit"] != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Mileage").Attributes["Unit"].InnerText : unit;

      int.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Power") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Power").InnerText : string.Empty, out power);
      powerUnit = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Power") != null && xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Power").Attributes["Unit"] != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Power").Attributes["Unit"].InnerText : powerUnit;

      int.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Volume") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Volume").InnerText : string.Empty, out volume);
      volumeUnit = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Volume") != null && xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Volume").Attributes["Unit"] != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Volume").Attributes["Unit"].InnerText : volumeUnit;

      color = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Color") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Color").InnerText : string.Empty;

      driveType = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/DriveType") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/DriveType").InnerText : string.Empty;

      country = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Location/LocationCountry") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Location/LocationCountry").InnerText : string.Empty;
      postcode = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Location/LocationPostCode") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Location/LocationPostCode").InnerText : string.Empty;

      equipmentText = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Equipment") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Equipment").InnerText : string.Empty;

      // decimal.TryParse uses the current culture and allows group separators. Under en-US,
      // "1234,50" parses as 123450, and under de-DE it parses as 1234.50.
      decimal.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Painting") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Painting").InnerText : string.Empty, out painting);
      decimal.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Wage") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Wage").InnerText : string.Empty, out wage);
      decimal.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/SpareParts") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/SpareParts").InnerText : string.Empty, out spareParts);
      decimal.TryParse(xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Repair") != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs/Repair").InnerText : string.Empty, out repair);
      // Currency defaults to "EUR" when the Costs element or its Currency attribute is
      // missing.
      currency = xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs") != null && xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs").Attributes["Currency"] != null ? xmlDocument.SelectSingleNode(@"Corridor/Vehicle/Costs").Attributes["Currency"].InnerText : "EUR";

      // user overwrites
      if (userId != null)
        configurationInfo.UserInfo.UserID = userId;

      // These assignments change the caller's ConfigurationInfo object itself, so imported
      // credentials, e-mail and folders stay in effect after this call.
      if (password != null)
        configurationInfo.UserInfo.UserPassword = password;

      if (emailAdress != null)
        configurationInfo.UserInfo.EmailAdress = emailAdress;

      if (pdfSaveFolder != null)
        configurationInfo.FolderInfo.PdfFolder = pdfSaveFolder;

      if (xmlSaveFolder != null)
        configurationInfo.FolderInfo.XmlFolder = xmlSaveFolder;

      // use readed values
      CostInfo costInfo = new CostInfo(wage, painting, spareParts, repair, currency);
      VehicleInfo vehicleInfo = new VehicleInfo(vehicleType, manufacturer, type, model, engineType, gearCategory, platform, firstRegistration, mileage, unit, numberOfDoors, power, powerUnit, volume, volumeUnit, color, country, postcode, equipmentText, string.Empty, string.Empty, driveType, costInfo, true, null);
      // The e-mail address passed here is the one from the file, and may be null, rather than the
      // configured one. The inverted ReturnAsUrl value fills two of the flag arguments.
      return new InputInfo(emailSendingEnabled, emailAdress, maximumRegionalSearchRadius, onlyDealerCars, filenumber, transactionId, vehicleInfo, returnAsUrl, xmlFileName, returnAsUrl, pdfFileName);
    }

    /// <summary>
    /// Reads an ini/txt import file.
    /// </summary>
    /// <param name="importFile">The name of the import file.</param>
    /// <param name="configurationInfo">The configuration.</param>
    /// <returns>Input info.</returns>
    private static InputInfo ReadImportIniFile(string importFile, ConfigurationInfo configurationInfo)
    {
      // Keys that do not appear in the file leave these defaults. Power and volume units have no
      // key and always stay "kW" and "ccm".
      string transactionId = string.Empty;
      bool onlyDealerCars = false;

      string filenumber = string.Empty;
      int maximumRegionalSearchRadius = 0;

      string xmlFileName = string.Empty;
      string pdfFileName = string.Empty;

      string vehicleType = string.Empty;
      string equipmentText = string.Empty;
      string manufacturer = string.Empty;
      string type = string.Empty;
      string model = string.Empty;
      string engineType = string.Empty;
      string gearCategory = string.Empty;
      int numberOfDoors = 0;
      string platform = string.Empty;
      DateTime firstRegistration = DateTime.MinValue;
      int mileage = 0;
      string mileageUnit = "km";
      int power = 0;
      string powerUnit = "kW";
      int volume = 0;
      string volumeUnit = "ccm";
      string color = string.Empty;
      string country = string.Empty;
      string postcode = string.Empty;

      CostInfo costInfo;
      decimal wage = 0.0m;
      decimal painting = 0.0m;
      decimal repair = 0.0m;
      decimal spareParts = 0.0m;

      // Read file
      using (StreamReader reader = new StreamReader(importFile))
      {
        // Lines are handled one at a time in file order, so a key that appears twice with
        // non-empty values keeps the later value.
        while (!reader.EndOfStream)
        {
          KeyValuePair<string, string> keyValuePair = GetKeyValuePair(reader.ReadLine());

          // Lines without '=' produce a default pair with a null value and are skipped, as are
          // keys with empty values, so "Plz=" never clears an earlier postcode. Keys must match
          // exactly, including case and spaces: "Hersteller = VW" has the key "Hersteller " and is
          // ignored.
          if (!string.IsNullOrEmpty(keyValuePair.Value))
          {
            switch (keyValuePair.Key)
            {
              case "TeilnehmerNr":
                // Credentials, folders and e-mail go straight into the caller's configuration
                // rather than into locals, as in the XML path.
                configurationInfo.UserInfo.UserID = keyValuePair.Value;
                break;

              case "Passwort":
                configurationInfo.UserInfo.UserPassword = keyValuePair.Value;
                break;

              case "GutachtenNr":
                filenumber = keyValuePair.Value;
                break;

              case "ceSchluessel":
                transactionId = keyValuePair.Value;
                break;

              case "SpeicherortXML":
                configurationInfo.FolderInfo.XmlFolder = keyValuePair.Value;
                break;

              case "DateinameXML":
                xmlFileName = keyValuePair.Value;
                break;

              case "SpeicherortPdf":
                configurationInfo.FolderInfo.PdfFolder = keyValuePair.Value;
                break;

              case "DateinamePdf":
                pdfFileName = keyValuePair.Value;
                break;

              case "EMail":
                configurationInfo.UserInfo.EmailAdress = keyValuePair.Value;
                break;

              case "Fahrzeugart":
                vehicleType = keyValuePair.Value;
                break;

              case "Hersteller":
                manufacturer = keyValuePair.Value;
                break;

              case "Typenbezeichnung":
                type = keyValuePair.Value;
                break;

              case "Ausfuehrung":
                model = keyValuePair.Value;
                break;

              case "Motorart":
                engineType = keyValuePair.Value;
                break;

              case "Getriebeart":
                gearCategory = keyValuePair.Value;
                break;

              case "Aufbau":
                platform = keyValuePair.Value;
                break;

              case "AnzahlTueren":
                // A value that is not a number sets the field to 0, even if an earlier line had
                // set a valid value.
                int.TryParse(keyValuePair.Value, out numberOfDoors);
                break;
              case "Erstzulassung":
                // The date is parsed with the current culture; if parsing fails, the value becomes
                // DateTime.MinValue.
                DateTime.TryParse(keyValuePair.Value, out firstRegistration);
                break;

              case "KmStand":
                int.TryParse(keyValuePair.Value, out mileage);
                break;

              case "KmEinheit":
                mileageUnit = keyValuePair.Value;
                break;

              case "Leistung":
                int.TryParse(keyValuePair.Value, out power);
                break;

              case "Hubraum":
                int.TryParse(keyValuePair.Value, out volume);
                break;

              case "Farbe":
                color = keyValuePair.Value;
                break;

              case "Land":
                country = keyValuePair.Value;
                break;

              case "Plz":
                postcode = keyValuePair.Value;
                break;


              // Extra Infos
              case "Ausstattung":
                equipmentText = keyValuePair.Value;
                break;

              case "NurHaendler":
                bool.TryParse(keyValuePair.Value, out onlyDealerCars);
                break;

              case "Umkreis":
                int.TryParse(keyValuePair.Value, out maximumRegionalSearchRadius);
                break;

              case "Lackkosten":
                decimal.TryParse(keyValuePair.Value, out painting);
                break;

              case "Lohnkosten":
                decimal.TryParse(keyValuePair.Value, out wage);
                break;

              case "Ersatzteilkosten":
                decimal.TryParse(keyValuePair.Value, out spareParts);
                break;

              case "Gesamtkosten":
                decimal.TryParse(keyValuePair.Value, out repair);
                break;
            }
          }
        }

        reader.Close();
      }

      // INI imports have no currency key, so costs are always in "EUR".
      costInfo = new CostInfo(wage, painting, spareParts, repair, "EUR");
      VehicleInfo vehicleInfo = new VehicleInfo(vehicleType, manufacturer, type, model, engineType, gearCategory, platform, firstRegistration, mileage, mileageUnit, numberOfDoors, power, powerUnit, volume, volumeUnit, color, country, postcode, equipmentText, string.Empty, string.Empty, string.Empty, costInfo, true, null);
      // The e-mail flag, XML generation flag, result saving flag and e-mail address come from the
      // configuration, which may have just been changed by the EMail key above.
      return new InputInfo(configurationInfo.TransactionInfo.EmailSendingEnabled, configurationInfo.UserInfo.EmailAdress, maximumRegionalSearchRadius, onlyDealerCars, filenumber, transactionId, vehicleInfo, configurationInfo.TransactionInfo.XmlFileGenerationEnabled, xmlFileName, configurationInfo.TransactionInfo.ResultSavingEnabled, pdfFileName);
    }

    /// <summary>
    /// Parses a line of a ini file to a key/value pair.
    /// </summary>
    /// <param name="line">The just read ini line.</param>
    /// <returns>A key/value pair.</returns>
    private static KeyValuePair<string, string> GetKeyValuePair(string line)
    {
      // The line is split at the first '=' only, and neither part is trimmed: "Passwort=a=b" gives
      // the key "Passwort" and the value "a=b".
      if (line != null)
      {
        int indexOfSeperator = line.IndexOf("=");
        if (indexOfSeperator != -1)
          return new KeyValuePair<string, string>(line.Substring(0, indexOfSeperator), line.Substring(indexOfSeperator + 1));
      }

      // For a null line or a line without '=', the default pair has null key and value.
      // ReadImportIniFile skips it because of the null value.
      return new KeyValuePair<string, string>();
    }
    # endregion

    # region Logging
    /// <summary>
    /// The folder where the log files are written.
    /// </summary>
    private string logPath = string.Empty;

    /// <summary>
    /// The filename of the log file written.
    /// </summary>
    private readonly string logFilename = string.Empty;

    /// <summary>
    /// Initializes the logging environment.
    /// </summary>
    public void InitLog()
    {
      // If the roaming folder cannot be created, logging falls back to the working directory.
      // logPath keeps that fallback, so ReadLog then reads from the same place.
      try
      {
        if (!Directory.Exists(logPath))
          Directory.CreateDirectory(logPath);
      }
      catch
      {
        logPath = Environment.CurrentDirectory;
      }

      // Registers the rolling file appender on the combined path. The numeric and flag arguments
      // go to the Log library as they stand.
      Log.AddRollingFileAppender(Path.Combine(logPath, logFilename), 1024, 5, LogLevel.Info, true);
    }

    /// <summary>
    /// Reads the configured (initialized) log file.
    /// </summary>
    public string ReadLog()
    {
      // Returns an empty string when the log file does not exist, for example when InitLog has not
      // written anything yet.
      string log = string.Empty;

      string logFile = Path.Combine(logPath, logFilename);

      if (File.Exists(logFile))
      {
        using (StreamReader streamReader = new StreamReader(logFile))
        {
          log = streamReader.ReadToEnd();
        }
      }

      return log;
    }
    # endregion

    # region Load and save configuration

    /// <summary>
    /// Loads the application configuration.
    /// </summary>
    /// <returns>The configuration.</returns>
    public ConfigurationInfo LoadConfiguration()
    {
      ConfigurationInfo configurationInfo = null;

      // The user copy takes priority; the shipped default in the executable's Data folder is used
      // only when no user copy exists.
      string configurationFile = GetUserConfigFilePath();
      if (!File.Exists(configurationFile))
        configurationFile = GetDefaultConfigFilePath();

      if (File.Exists(configurationFile))
        configurationInfo = AlneTia.Data.Exchange.Utils.DeserializeFromXml<ConfigurationInfo>(File.ReadAllText(configurationFile).Replace(">True<", ">true<").Replace(">False<", ">false<"), null);
      else
      {
        // When neither file exists, a new ConfigurationInfo with its own defaults is returned, so
        // the caller never receives null.
        logger.Warn("LoadConfiguration() throwed an error. Configuration file is missing - DefaultSettings.xml");
        configurationInfo = new ConfigurationInfo();
      }

      return configurationInfo;
    }

    /// <summary>
    /// Saves the application configuration.
    /// </summary>
    /// <param name="configurationInfo">The configuration.</param>
    public void SaveConfiguration(ConfigurationInfo configurationInfo, ConfigurationInfo originalConfigurationInfo)
    {
      try
      {
        string configurationFile = GetUserConfigFilePath();

        // When an original configuration is given, both folders and both saving flags are copied
        // back from it into configurationInfo before writing. Folders changed by an import are
        // therefore not persisted, and the argument object itself is modified.
        if (originalConfigurationInfo != null)
        {
          configurationInfo.FolderInfo.XmlFolder = originalConfigurationInfo.FolderInfo.XmlFolder;
          configurationInfo.FolderInfo.PdfFolder = originalConfigurationInfo.FolderInfo.PdfFolder;

          configurationInfo.TransactionInfo.ResultSavingEnabled = originalConfigurationInfo.TransactionInfo.ResultSavingEnabled;
          configurationInfo.TransactionInfo.XmlFileGenerationEnabled = originalConfigurationInfo.TransactionInfo.XmlFileGenerationEnabled;
        }

        // Always writes the user copy, which LoadConfiguration will prefer from then on.
        AlneTia.Data.Exchange.Utils.SerializeToFile(configurationInfo, configurationFile);
      }
      catch (Exception)
      {
        // A failure is only logged; the caller is not told that the save did not happen.
        logger.Error("SaveConfiguration() throwed an error. Configuration file could not be saved - DefaultSettings.xml");
      }
    }
    # endregion

    # region Import Export
    /// <summary>
    /// Reads the import file.
    /// </summary>
    /// <param name="configurationInfo">The configuration.</param>
    /// <param name="importFile">The name of the import file.</param>
    /// <returns>Input info.</returns>
    public InputInfo ReadImportFile(ConfigurationInfo configurationInfo, string importFile)
    {
      InputInfo inputInfo = null;

      // A missing file or an unsupported extension returns null. Parser exceptions propagate to
      // the caller.
      if (File.Exists(importFile))
      {
        FileInfo fileInfo = new FileInfo(importFile);
        // The extension is upper-cased, so ".xml", ".Xml" and ".XML" all select the XML parser.
        switch (fileInfo.Extension.ToUpper())
        {
          case ".XML":
            inputInfo = ReadImportXmlFile(importFile, configurationInfo);
            break;
          case ".INI":
          case ".TXT":
            inputInfo = ReadImportIniFile(importFile, configurationInfo);
            break;
          default:
            logger.Error("File - Extension not supported: " + fileInfo.Extension);
            break;
        }
      }

      return inputInfo;
    }

    /// <summary>
    /// Downloads a PDF file from the server and saves it to the given location.
    /// </summary>
    /// <param name="proxyInfo">Proxy information for the download</param>
    /// <param name="documentUrl">The download URL of the PDF document.</param>
    /// <param name="folder">The pdf save folder.</param>
    /// <param name="filename">The name of the file to be saved.</param>
    /// <param name="addFilePrefix">Add a prefix to the filename to make it unique</param>
    /// <returns>The filename of the PDF file, or null if any error occurs.</returns>
    public string DownloadPdfFile(ProxyInfo proxyInfo, string documentUrl, string folder, string filename, bool addFilePrefix)
    {
      string filePath;

      try
      {
        // The target folder is created if needed. Any failure here, in building the name, or in
        // the download lands in the catch block and yields null.
        if (!Directory.Exists(folder))
          Directory.CreateDirectory(folder);

        // make the filename unique
        if (addFilePrefix)
          filename = string.Format("{0}_{1}{2}{3}{4}{5}{6}.pdf", Path.GetFileNameWithoutExtension(filename), DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        else
          filename = string.Format("{0}.pdf", Path.GetFileNameWithoutExtension(filename));

        filePath = Path.Combine(folder, filename);

        // A relative or malformed URL throws here and results in a null return.
        Uri downloadUrl = new Uri(documentUrl);
        // The proxy settings are applied for this URL before WebClient is created and the download
        // starts.
        WebserviceHelper.SetProxyConfiguration(proxyInfo, downloadUrl);

        // download the file
        WebClient webClient = new WebClient();
        // The whole document is held in memory, then written in one step, replacing any existing
        // file with the same name.
        byte[] pdfLinkData = webClient.DownloadData(downloadUrl);

        // write the file to the harddisk
        File.WriteAllBytes(filePath, pdfLinkData);
      }
      catch (Exception exception)
      {
        logger.Fatal("Error in DownloadPdfFile()", exception);

        filePath = null;
      }

      return filePath;
    }

    /// <summary>
    /// Builds the same file name as DownloadPdfFile but starts the download in the background. It
    /// returns the path at once, before the file exists; completion and any download error reach
    /// the caller only through downloadFileCompleted and its event args.
    /// </summary>
    public string DownloadPdfFileAsync(ProxyInfo proxyInfo, string documentUrl, string folder, string filename, bool addFilePrefix, AsyncCompletedEventHandler downloadFileCompleted)
    {
      string filePath;

      try
      {
        if (!Directory.Exists(folder))
          Directory.CreateDirectory(folder);

        // make the filename unique
        if (addFilePrefix)
          filename = string.Format("{0}_{1}{2}{3}{4}{5}{6}.pdf", Path.GetFileNameWithoutExtension(filename), DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);
        else
          filename = string.Format("{0}.pdf", Path.GetFileNameWithoutExtension(filename));

        filePath = Path.Combine(folder, filename);

        Uri downloadUrl = new Uri(documentUrl);
        WebserviceHelper.SetProxyConfiguration(proxyInfo, downloadUrl);

        // download the file
        WebClient webClient = new WebClient();
        webClient.DownloadFileCompleted += downloadFileCompleted.Invoke;
        // Only failures while starting the download reach the catch block below; errors during the
        // transfer are reported to the handler instead.
        webClient.DownloadFileAsync(downloadUrl, filePath);
      }
      catch (Exception exception)
      {
        logger.Fatal("Error in DownloadPdfFileAsync()", exception);

        filePath = null;
      }

      return filePath;
    }

    /// <summary>
    /// The file name is used as given, without going through GetValidFilename. A failure is logged
    /// and not passed to the caller.
    /// </summary>
    public void SaveResponseXmlFile(ResponseInfo responseInfo, string folder, string filename)
    {
      try
      {
        if (!Directory.Exists(folder))
          Directory.CreateDirectory(folder);

        // write the file to the harddisk)
        string filePath = Path.Combine(folder, filename);

        AlneTia.Utils.Serialization.SerializeToXmlFile(responseInfo, filePath, Encoding.UTF8);
      }
      catch (Exception exception)
      {
        logger.Fatal("Error in SaveResponseXmlFile()", exception);
      }
    }

    /// <summary>
    /// Writes the request as XML using the element paths that ReadImportXmlFile reads, plus a
    /// DataModel element that the import does not read. The archive folder is not created here, so
    /// a missing folder makes the writer throw, and the error is only logged.
    /// </summary>
    public void ArchiveRequest(InputInfo inputInfo, string dataModelCulture, string archiveFolder)
    {
      try
      {
        // Manufacturer "VW", type "Golf" and file number "A1" give a name like "VW_Golf_A1_"
        // followed by fourteen zero-padded digits for year, month, day, hour, minute and second,
        // then ".xml".
        string filename = string.Format("{0}_{1}_{2}_{3}{4}{5}{6}{7}{8}.xml", 
          inputInfo.VehicleInfo.Manufacturer, inputInfo.VehicleInfo.Type, inputInfo.Filenumber, 
          DateTime.Now.Year.ToString().PadLeft(4, '0'), 
          DateTime.Now.Month.ToString().PadLeft(2, '0'), 
          DateTime.Now.Day.ToString().PadLeft(2, '0'), 
          DateTime.Now.Hour.ToString().PadLeft(2, '0'), 
          DateTime.Now.Minute.ToString().PadLeft(2, '0'), 
          DateTime.Now.Second.ToString().PadLeft(2, '0'));

        // GetValidFilename runs on the whole name, so separators inside manufacturer, type or file
        // number become '_'. The file is written in UTF-16.
        using (XmlTextWriter xmlTextWriter = new XmlTextWriter(Path.Combine(archiveFolder, GetValidFilename(filename)), Encoding.Unicode))
        { 
          xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

          xmlTextWriter.WriteStartDocument();
          xmlTextWriter.WriteStartElement(@"Corridor");

          xmlTextWriter.WriteElementString("DataModel", dataModelCulture);
        
          // bool.ToString writes "True" or "False", which bool.TryParse accepts when the file is
          // read back.
          xmlTextWriter.WriteElementString("OnlyDealerCars", inputInfo.OnlyDealerCars.ToString());
          xmlTextWriter.WriteElementString("Radius", inputInfo.MaximumRegionalSearchRadius.ToString());

          xmlTextWriter.WriteStartElement("Vehicle");
          xmlTextWriter.WriteElementString("VehicleType", inputInfo.VehicleInfo.VehicleType);
          xmlTextWriter.WriteElementString("Manufacturer", inputInfo.VehicleInfo.Manufacturer);
          xmlTextWriter.WriteElementString("Type", inputInfo.VehicleInfo.Type);
          xmlTextWriter.WriteElementString("Model", inputInfo.VehicleInfo.Model);
          xmlTextWriter.WriteElementString("EngineType", inputInfo.VehicleInfo.EngineType);
          xmlTextWriter.WriteElementString("GearCategory", inputInfo.VehicleInfo.GearboxType);
          xmlTextWriter.WriteElementString("DriveType", inputInfo.VehicleInfo.DriveType);
          xmlTextWriter.WriteElementString("Platform", inputInfo.VehicleInfo.Platform);
          xmlTextWriter.WriteElementString("Color", inputInfo.VehicleInfo.Color);
          xmlTextWriter.WriteElementString("NumberOfDoors", inputInfo.VehicleInfo.NumberOfDoors.ToString());
          // Except for Power, the numbers and the date are written with the current culture,
          // matching the current-culture parsing in ReadImportXmlFile on the same machine.
          xmlTextWriter.WriteElementString("FirstRegistrationDate", inputInfo.VehicleInfo.FirstRegistration.ToString());

          xmlTextWriter.WriteStartElement("Mileage");
          xmlTextWriter.WriteAttributeString("Unit", inputInfo.VehicleInfo.MileageUnit);
          xmlTextWriter.WriteValue(inputInfo.VehicleInfo.Mileage.ToString());
          xmlTextWriter.WriteEndElement();

          xmlTextWriter.WriteStartElement("Volume");
          xmlTextWriter.WriteAttributeString("Unit", inputInfo.VehicleInfo.VolumeUnit);
          xmlTextWriter.WriteValue(inputInfo.VehicleInfo.Volume.ToString());
          xmlTextWriter.WriteEndElement();

          xmlTextWriter.WriteStartElement("Power");
          xmlTextWriter.WriteAttributeString("Unit", inputInfo.VehicleInfo.PowerUnit);
          xmlTextWriter.WriteValue(inputInfo.VehicleInfo.Power.ToString(CultureInfo.InvariantCulture));
          xmlTextWriter.WriteEndElement();

          xmlTextWriter.WriteStartElement("Location");
          xmlTextWriter.WriteElementString("LocationCountry", inputInfo.VehicleInfo.Country);
          xmlTextWriter.WriteElementString("LocationPostCode", inputInfo.VehicleInfo.Postcode);
          xmlTextWriter.WriteEndElement();

          xmlTextWriter.WriteElementString("Equipment", inputInfo.VehicleInfo.EquipmentText);

          xmlTextWriter.WriteStartElement("Costs");
          xmlTextWriter.WriteAttributeString("Currency", inputInfo.VehicleInfo.CostInfo.Currency);
          xmlTextWriter.WriteElementString("Painting", inputInfo.VehicleInfo.CostInfo.Painting.ToString());
          xmlTextWriter.WriteElementString("Wage", inputInfo.VehicleInfo.CostInfo.Wage.ToString());
          xmlTextWriter.WriteElementString("SpareParts", inputInfo.VehicleInfo.CostInfo.SpareParts.ToString());
          xmlTextWriter.WriteElementString("Repair", inputInfo.VehicleInfo.CostInfo.Repair.ToString());
          xmlTextWriter.WriteEndElement();

          // Closes Vehicle; the next WriteEndElement closes the Corridor root.
          xmlTextWriter.WriteEndElement();
          
          xmlTextWriter.WriteEndElement();
          xmlTextWriter.WriteEndDocument();
      
          xmlTextWriter.Close();
        }
      }
      catch(Exception exception)
      {
        logger.Fatal("Error in ArchiveRequest", exception);
      }
    }

    /// <summary>
    /// A null list writes nothing. The target folder is not created here, so if it is missing the
    /// writer throws and the error is only logged.
    /// </summary>
    public void SaveEquipmentItems(List<EquipmentParser.EquipmentItem> equipmentItems)
    {
      try
      {
        if (equipmentItems != null)
        {
          // This path equals UserDataFolder plus "EquipmentItems.xml", written in UTF-16 and
          // replacing any earlier file.
          using (XmlTextWriter xmlTextWriter = new XmlTextWriter(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"AlneTia\VALUEpilot.pro\EquipmentItems.xml"), Encoding.Unicode))
          {
            xmlTextWriter.Formatting = System.Xml.Formatting.Indented;

            xmlTextWriter.WriteStartDocument();
            xmlTextWriter.WriteStartElement(@"EquipmentItems");

            foreach (EquipmentParser.EquipmentItem equipmentItem in equipmentItems)
            {
              xmlTextWriter.WriteStartElement("Item");
              xmlTextWriter.WriteAttributeString("id", equipmentItem.Id);
              xmlTextWriter.WriteAttributeString("section", equipmentItem.Section);

              // The score is written with the invariant culture, so the decimal separator does not
              // depend on the machine's locale.
              xmlTextWriter.WriteAttributeString("score", equipmentItem.Score.ToString(CultureInfo.InvariantCulture));
              
              if (equipmentItem.Texts != null)
              {
                foreach (EquipmentParser.EquipmentItemText equipmentItemText in equipmentItem.Texts)
                {
                  xmlTextWriter.WriteStartElement("ItemText");
                  // Invariant-culture texts get an empty cultureInfo attribute; any other culture
                  // is written by name, for example "de-DE".
                  xmlTextWriter.WriteAttributeString("cultureInfo", !Equals(equipmentItemText.CultureInfo, CultureInfo.InvariantCulture) ? equipmentItemText.CultureInfo.ToString() : string.Empty);

                  xmlTextWriter.WriteElementString("Text", equipmentItemText.Text);
                  xmlTextWriter.WriteElementString("ShortText", equipmentItemText.ShortText);

                  xmlTextWriter.WriteStartElement("PositiveSearchPattern");
                  // The CDATA section keeps pattern characters such as < and & as written instead
                  // of escaping them.
                  xmlTextWriter.WriteCData(equipmentItemText.PositiveSearchPattern);
                  xmlTextWriter.WriteEndElement();

                  xmlTextWriter.WriteStartElement("NegativeSearchPattern");
                  xmlTextWriter.WriteCData(equipmentItemText.NegativeSearchPattern);
                  xmlTextWriter.WriteEndElement();

                  xmlTextWriter.WriteEndElement();
                }
              }

              // Items whose Texts is null still get an Item element with their attributes but no
              // ItemText children.
              xmlTextWriter.WriteEndElement();
            }

            xmlTextWriter.WriteEndElement();
            xmlTextWriter.WriteEndDocument();

            xmlTextWriter.Close();
          }
        }
      }
      catch (Exception exception)
      {
        logger.Fatal("Error saving equipment items xml in app data folder", exception);
      }
    }
    # endregion
  }
}
