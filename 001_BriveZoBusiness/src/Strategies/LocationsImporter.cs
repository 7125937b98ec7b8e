/*
 * Unpacks a zipped geolocation definition file into a GeoLocationDefinition folder, then reads
 * every .txt file in that folder. The first line of each file decides what happens to it. A
 * "country" header imports the file through ImportCountries with saving on. A "locId" header is
 * accepted without importing anything. Any other header is logged as an invalid file.
 * ImportCountries turns semicolon-separated rows into Country objects and returns them. When
 * persist is true it also saves each one and flushes every 20 rows. Start reports each stage to
 * the optional notifier and finishes with a flush.
 */
using System.IO;
using System.Collections.Generic;
using System.Text;
using System;
using System.Windows.Forms;
using NHibernate;
using BriveZo.Business.Domain;
using BriveZo.Business.Domain.Base;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Business.Strategies {
	/// <summary>Import locations from a file</summary>
    public class LocationsImporter : IImportExportStrategy {
        /// <summary>US culture used for numeric format</summary>
        private System.Globalization.CultureInfo usCulture = new System.Globalization.CultureInfo("en-US");
        /// <summary>
        /// Reflection on the current method gives the declaring type, so this logger is named after
        /// LocationsImporter.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger
            (System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>Logger to register every event</summary>
        private static readonly Logger logger = new Logger();

        /// <summary>Start to import</summary>
        /// <param name="filename">GeoLocations file</param>
        /// <param name="notifier">IProgressNotifier to keep track of progress</param>
        /// <param name="baseDirectory">Directory for extracting the compressed GeoLocations file</param>
        public void Start(string filename, string baseDirectory, IProgressNotifier notifier) {
            if(notifier!=null)
                notifier.DisplayMessage(Resources.Properties.Resources.StatusStarting);
            // The base directory is joined by plain concatenation, so it must end with a
            // separator. "C:\data\" gives "C:\data\GeoLocationDefinition", while "C:\data" gives
            // "C:\dataGeoLocationDefinition".
            string definitionsFolder = baseDirectory + "GeoLocationDefinition";
            if (!System.IO.Directory.Exists(definitionsFolder))
                System.IO.Directory.CreateDirectory(definitionsFolder);
            if (notifier != null)
                notifier.DisplayMessage(Resources.Properties.Resources.LogExtractingDefinitions);
            Utilities.Compression.ExtractZip(filename, definitionsFolder);
            if (notifier != null)
                notifier.DisplayMessage(Resources.Properties.Resources.LogUpdatingGeolocationData);
            ImportLocations(definitionsFolder, notifier);
            if (notifier != null)
                notifier.DisplayMessage(Resources.Properties.Resources.StatusSaving);
            DomainObject<Player>.Flush();
            if (notifier != null)
                notifier.DisplayMessage(Resources.Properties.Resources.LogDone);
        }

        /// <summary>Imports all locations in a directory</summary>
        /// <param name="baseDirectory">directory to scan</param>
        /// <param name="notifier">IProgressNotifier to track progress</param>
        public void ImportLocations(string baseDirectory, IProgressNotifier notifier) {
            string[] files = Directory.GetFiles(baseDirectory, "*.txt");
            foreach (string file in files) {
                // The name comparison is exact and case-sensitive, so only a file named readme.txt
                // in lowercase is skipped.
                if (Path.GetFileName(file) == "readme.txt")
                    continue;
                StreamReader reader = null;
                try
                {
                    reader = new StreamReader(file, System.Text.Encoding.Default);
                    string firstLine = reader.ReadLine();
                    reader.Close();
                    reader.Dispose();
                    // Only the header line is read here. The file is opened again by
                    // ImportCountries. An empty file gives a null first line, and the StartsWith
                    // call then throws into the catch below.
                    if (firstLine.StartsWith("country"))
                        ImportCountries(file, notifier, true);
                    else if (!firstLine.StartsWith("locId"))
                        logger.LogError(log, string.Format(BriveZo.Resources.Properties.Resources.StatusInvalidGeolocationFile, file), null);
                }
                catch (Exception e)
                { 
                    log.Error(e.Message, e); 
                    // Any failure is logged and rethrown, which stops the scan. Files after the
                    // failing one are not processed.
                    throw; 
                }
                finally
                {
                    if (reader != null)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
        }

        /// <summary>Imports countries</summary>
        /// <param name="file">filename with geolocation</param>
        /// <param name="notifier">progress notifier for the ui</param>
        public List<Country> ImportCountries(string file, IProgressNotifier notifier, bool persist) {
            StreamReader reader = null;
            List<Country> returning = new List<Country>();
            try {
                reader = new StreamReader(file, Encoding.Default);
                // The byte length of the file is the base for the percentage reported after each
                // row.
                long total = reader.BaseStream.Length;
                bool cancel = false;
                string currentLine = string.Empty;
                int countries = 0;
                reader.BaseStream.Position = 0;
                reader.ReadLine(); //discard header line
                // Peek returns a negative value at end of stream. A file with only a header line
                // therefore produces an empty list.
                while (reader.Peek() >= 0 && !cancel) {
                    try {
                        currentLine = reader.ReadLine();
                        // Each row needs at least 11 semicolon-separated cells; a twelfth cell,
                        // when present, is the continent. A shorter row throws
                        // IndexOutOfRangeException. The general catch below logs it and skips the
                        // row.
                        string[] cells = currentLine.Split(';');
                        // Without persist, no database lookup is done and every row becomes a new
                        // Country object.
                        Country country = persist ? Country.GetByCode(cells[0]) : null;
                        //locales are sometimes present within several files, so avoid duplicate ones by refreshing
                        if (null == country)
                            country = new Country();
                        country.Code = cells[0];
                        country.IsoCode2 = cells[1];
                        country.IsoCode3 = cells[2];
                        country.IsoCountry = cells[3];
                        country.Name = cells[4];
                        // Coordinates are parsed with the en-US culture, so "12.5" reads as 12.5
                        // whatever the machine's culture is. Text that does not parse raises the
                        // FormatException handled below, and only that row is lost.
                        country.Latitude = Convert.ToDecimal(cells[5], usCulture);
                        country.Longitude = Convert.ToDecimal(cells[6], usCulture);
                        country.LatitudeTopLeft = Convert.ToDecimal(cells[7], usCulture);
                        country.LongitudeTopLeft = Convert.ToDecimal(cells[8], usCulture);
                        country.LatitudeBottomRight = Convert.ToDecimal(cells[9], usCulture);
                        country.LongitudeBottomRight = Convert.ToDecimal(cells[10], usCulture);
                        if (cells.Length > 11)
                            country.Continent = cells[11];
                        returning.Add(country);
                        if(persist)
                            Country.Save(country);
                        countries++;
                    }
                    catch (FormatException fe) {
                        log.Error(string.Format(BriveZo.Resources.Properties.Resources.LogImportingLocationRowError, currentLine, fe.Message), fe);
                    }
                    catch (Exception ex) {
                        log.Error(string.Format(BriveZo.Resources.Properties.Resources.LogImportingCountryRowError, currentLine, ex.Message), ex);
                    }
                    //For better performance; not flushing everytime
                    if (countries % 20 == 0) {
                        if(persist) {
                            Country.Flush();
                            Country.Clear();
                            countries = 0;
                        }
                    }
                    // The stream position moves in the reader's buffer-sized steps, so the figure
                    // is approximate. Example: a total of 2000 bytes at position 500 shows 1500
                    // bytes remaining and 25%.
                    decimal remaining = total - reader.BaseStream.Position;
                    string message = string.Format("{0}  ({1}%)", string.Format(BriveZo.Resources.Properties.Resources.LogImportingCountries, Domain.Utilities.FormatBytesInteger(remaining)), Convert.ToInt32((decimal)reader.BaseStream.Position / (decimal)total * 100));
                    if (notifier != null)
                        notifier.DisplayMessage(message);
                }
            } catch(Exception e) {
                // When persist is false, the error is only logged and the rows parsed so far are
                // returned. The finally block closes the reader either way.
                log.Error(e.Message, e);
                if (persist)
                    throw;
            } finally {
                if (reader != null) {
                    reader.Close();
                    reader.Dispose();
                }
            }
            // This flushes the rows saved since the last batch of 20.
            if(persist)
                Country.Flush();
            return returning;
        }

        /// <summary>Used method description</summary>
        public string Introduction { get { return Resources.Properties.Resources.LabelSelectGeolocationDefinitionFile; } }

        /// <summary>
        /// Is this an export strategy?
        /// </summary>
        public bool IsExport() {
            // False marks this strategy as an import.
            return false;
        }
	}
}
