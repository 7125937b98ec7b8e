/*
 * Imports player definitions and their tags from tab-separated text files into the domain store,
 * either from a zip archive (Start) or from an already extracted folder (ImportAll). Existing
 * players and tags are loaded once into the two lists. Each file's header row then fixes the
 * column indexes held in the index fields. Each data row either updates a matching entry when its
 * modification date is newer, or creates and saves a new one. Players must be imported before
 * tags, because a tag links to its player by looking the code up in the players list.
 */
using System;
using System.Collections.Generic;
using System.Text;
using BriveZo.Business.Domain;

using System.IO;
using System.Collections;
using System.Web;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;
using BriveZo.Business.Domain.Base;
using BriveZo.Resources;
using Properties = BriveZo.Resources.Properties;
using log4net;

namespace BriveZo.Business.Strategies
{
    public class PlayersImporter : IImportExportStrategy
    {
        /// <summary>
        /// Cached once per instance by ReadExistingPlayersAndTags and extended as rows are created;
        /// every match in the line processors searches these lists rather than the store.
        /// </summary>
        List<PlayerTag> tags;
        List<Player> players;
        /// <summary>
        /// Column positions found by the header loaders, where -1 means the column is absent. The
        /// first five belong to the tag file and the rest to the player file. They are only ever
        /// assigned in the loaders, so a later file on the same instance keeps earlier indexes for
        /// columns it lacks.
        /// </summary>
        int codeJoueurIndex = -1;
        int titreIndex = -1;
        int tagDateModificationIndex = -1;
        int capacitesIndex = -1;
        int codeVersionIndex = -1;
        int codeIndex = -1;
        int nomIndex = -1;
        int urlIndex = -1;
        int typeIndex = -1;
        int dateModificationIndex = -1;
        int motifTexteIndex = -1;
        int motifRegexIndex = -1;
        int platformIndex = -1;

        public PlayersImporter()
        {
        }

        /// <summary>
        /// Extracts the zip into an IntermediairesJeux folder under baseDirectory, imports
        /// joueurs.txt and then def_codes_joueurs.txt from there, and flushes pending domain
        /// changes at the end. The notifier is optional; every message is skipped when it is null.
        /// </summary>
        public void Start(string filename, string baseDirectory, IProgressNotifier notifier)
        {
            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.StatusStarting);

            // Check if the base directory exists
            string directory = baseDirectory + @"\IntermediairesJeux\";
            if (!Directory.Exists(directory))
                Directory.CreateDirectory(directory);

            // Loaded before extraction so both import steps share the same cached lists.
            ReadExistingPlayersAndTags();

            // Extract the file content
            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.StatusExtracting);
            // Entries resolving outside the target folder make this throw before anything is
            // imported.
            Utilities.Compression.ExtractZip(filename, directory);

            // Import players file
            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.StatusUpdatingPlayers);
            ImportPlayers(directory, notifier);

            // Import tags file
            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.StatusUpdatingTags);
            ImportPlayerTags(directory, notifier);

            // Finish this
            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.StatusFlushing);
            // The flush happens once, here; ImportAll does not flush.
            DomainObject<Player>.Flush();

            if (notifier != null)
                notifier.DisplayMessage(Properties.Resources.LogDone);
        }

        /// <summary>
        /// Reads each list only while it is still null, so repeated calls keep the cached lists,
        /// including rows added by earlier imports.
        /// </summary>
        private void ReadExistingPlayersAndTags()
        {
            if (tags == null)
                tags = (List<PlayerTag>)PlayerTag.GetAll();

            if (players == null)
                players = (List<Player>)Player.GetAll();
        }

        /// <summary>
        /// Works on files already present in baseDirectory, with no extraction and no final flush.
        /// </summary>
        public void ImportAll(string baseDirectory, IProgressNotifier notifier)
        {
            ReadExistingPlayersAndTags();

            ImportPlayers(baseDirectory, notifier);
            ImportPlayerTags(baseDirectory, notifier);
        }

        /// <summary>
        /// Reads the tag file row by row after the header. Unlike in ImportPlayers, exceptions here
        /// are not caught and reach the caller; the reader is closed either way.
        /// </summary>
        public void ImportPlayerTags(string baseDirectory, IProgressNotifier notifier)
        {
            StreamReader reader = new StreamReader(Path.Combine(baseDirectory, "def_codes_joueurs.txt"), Encoding.Default);
            try
            {
                long length = reader.BaseStream.Length;

                string line = string.Empty;
                reader.BaseStream.Position = 0;
                line = reader.ReadLine();
                LoadPlayerTagHeaders(line);

                while (reader.Peek() >= 0)
                {
                    line = reader.ReadLine();
                    ProcessPlayerTagLine(line);

                    // Position belongs to the underlying stream, which the reader advances a
                    // buffer at a time, so progress moves in jumps. For example, at position 512
                    // of a 2048-byte file, remain is 1536 and percent is 25.
                    decimal remain = length - reader.BaseStream.Position;
                    int percent = Convert.ToInt32(new decimal(reader.BaseStream.Position) / new decimal(length) * 100);
                    string message = string.Format(Properties.Resources.LogImportingTagsEta, string.Format(Properties.Resources.LogImportingTags, Domain.Utilities.FormatBytesInteger(remain)), percent);

                    if (notifier != null)
                    {
                        notifier.DisplayMessage(message);
                        notifier.DisplayProgress(percent);
                    }
                }
            }
            finally
            {
                reader.Close();
            }
        }

        /// <summary>
        /// Maps header names, compared after upper-casing, to column indexes; a repeated name keeps
        /// its last position. CODE, TITRE, DATE_MODIFICATION and CODE_VERSION are required and
        /// CAPACITES is optional. A missing required column, or fewer than three columns, throws.
        /// </summary>
        private void LoadPlayerTagHeaders(string line)
        {
            string[] s = line.Split(new char[] { '\t' });
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i].ToUpper() == "CODE")
                    codeJoueurIndex = i;
                else if (s[i].ToUpper() == "TITRE")
                    titreIndex = i;
                else if (s[i].ToUpper() == "DATE_MODIFICATION")
                    tagDateModificationIndex = i;
                else if (s[i].ToUpper() == "CAPACITES")
                    capacitesIndex = i;
                else if (s[i].ToUpper() == "CODE_VERSION")
                    codeVersionIndex = i;
            }

            if (s.Length < 3 || codeJoueurIndex == -1 || titreIndex == -1 || tagDateModificationIndex == -1 || codeVersionIndex == -1)
                throw new ApplicationException(Properties.Resources.ErrorBadDefinitionFile);
        }

        /// <summary>
        /// A stored tag matches when its version and its player's code both equal the row's, or
        /// when its text equals the row's title. A match is changed only when it has no date or the
        /// row's date is later. If the row date fails to parse, the nullable comparison is false
        /// and the row is ignored. When nothing matches, a new tag is created.
        /// </summary>
        private void ProcessPlayerTagLine(string line)
        {
            string[] s = line.Split(new char[] { '\t' });
            // Quotes are stripped from both ends, so "Foo" in quotes becomes Foo.
            string titre = s[titreIndex].TrimStart(new char[] { '"' }).TrimEnd(new char[] { '"' });
            string codeVersion = s[codeVersionIndex];
            string codeJoueur = s[codeJoueurIndex];

            PlayerTag tag = tags.Find(delegate(PlayerTag t) { return (codeVersion == t.Version && t.Player != null && codeJoueur == t.Player.Code) || titre == t.Tag; });
            if (tag != null)
            {
                if (!tag.LastUpdate.HasValue || GetDateFromString(s[tagDateModificationIndex]) > tag.LastUpdate)
                {
                    // The player is looked up by code; a code with no known player sets Player to
                    // null.
                    tag.Player = players.Find(delegate(Player p) { return s[codeJoueurIndex] == p.Code; });
                    tag.LastUpdate = GetDateFromString(s[tagDateModificationIndex]);
                    tag.Version = s[codeVersionIndex];

                    // Reload capacities
                    if (capacitesIndex != -1)
                    {
                        IList<PlayerCapability> capacities = PlayerCapability.GetPlayerCapabilitiesByTag(tag);
                        foreach (PlayerCapability c in capacities)
                        {
                            DomainObject<PlayerCapability>.Delete(c);
                        }
                        DomainObject<Player>.Flush();

                        if (capacitesIndex != -1)
                        {
                            if (!string.IsNullOrEmpty(s[capacitesIndex].Trim(new char[] { '"' })))
                            {
                                // The cell is unquoted and split on commas, so A,B gives A and B.
                                // Each name is parsed case-insensitively as a
                                // PlayerCapabilityType, and an unknown name makes Enum.Parse
                                // throw.
                                string[] caps = s[capacitesIndex].Trim(new char[] { '"' }).Split(new char[] { ',' });
                                foreach (string c in caps)
                                {
                                    PlayerCapability capacity = new PlayerCapability();
                                    capacity.Capability = (PlayerCapabilityType)Enum.Parse(typeof(PlayerCapabilityType), c, true);
                                    capacity.Player = tag;
                                    DomainObject<PlayerCapability>.SaveOrUpdate(capacity);
                                }
                            }
                        }
                    }

                    PlayerTag.Update(tag);
                }
            }
            
            // Reached only when no match was found; a matched tag that was not newer is left
            // untouched.
            if (tag == null)
            {
                tag = new PlayerTag(titre);

                tag.Player = players.Find(delegate(Player p) { return s[codeJoueurIndex] == p.Code; });
                // Capabilities are saved before the tag itself and reference the new tag object.
                if (capacitesIndex != -1)
                {
                    if (!string.IsNullOrEmpty(s[capacitesIndex].Trim(new char[] { '"' })))
                    {
                        string[] caps = s[capacitesIndex].Trim(new char[] { '"' }).Split(new char[] { ',' });
                        foreach (string c in caps)
                        {
                            PlayerCapability capacity = new PlayerCapability();
                            capacity.Capability = (PlayerCapabilityType)Enum.Parse(typeof(PlayerCapabilityType), c, true);
                            capacity.Player = tag;
                            DomainObject<PlayerCapability>.SaveOrUpdate(capacity);
                        }
                    }
                }

                tag.LastUpdate = GetDateFromString(s[tagDateModificationIndex]);
                tag.Version = s[codeVersionIndex];
                PlayerTag.Save(tag);
                // Appended so that later rows in the same file match this tag instead of creating
                // another.
                tags.Add(tag);
            }
        }

        /// <summary>
        /// Any exception, including a bad header, is caught and only reported through the notifier.
        /// A failed player import therefore lets the tag import that follows in Start still run.
        /// </summary>
        public void ImportPlayers(string baseDirectory, IProgressNotifier notifier)
        {
            if (notifier != null)
                notifier.DisplayMessage(ApplicationEvent.Information(Properties.Resources.LogPlayersImportStarted).ToString());

            StreamReader reader = null;
            try
            {
                string fileName = Path.Combine(baseDirectory, "joueurs.txt");
                reader = new StreamReader(fileName, Encoding.Default);
                long length = reader.BaseStream.Length;
                bool cancelled = false;
                string line = string.Empty;

                if (notifier != null)
                    notifier.DisplayMessage(ApplicationEvent.Information(string.Format(Properties.Resources.LogFileLoaded, fileName, length)).ToString());
                reader.BaseStream.Position = 0;
                line = reader.ReadLine();
                LoadPlayerHeaders(line);

                if (notifier != null)
                    notifier.DisplayMessage(ApplicationEvent.Information(Properties.Resources.LogLoadingExistingPlayers).ToString());

                while (reader.Peek() >= 0 && !cancelled)
                {
                    line = reader.ReadLine();
                    ProcessPlayerLine(line);

                    decimal remain = length - reader.BaseStream.Position;
                    int percent = Convert.ToInt32(new decimal(reader.BaseStream.Position) / new decimal(length) * 100);
                    string message = string.Format(Properties.Resources.LogImportingPlayersEta, string.Format(Properties.Resources.LogImportingPlayers, Domain.Utilities.FormatBytesInteger(remain)), percent);

                    if (notifier != null)
                    {
                        notifier.DisplayMessage(message);
                        notifier.DisplayProgress(percent);
                    }
                }
            }
            catch (Exception e)
            {
                if (notifier != null)
                    notifier.DisplayMessage(ApplicationEvent.Error((ILog)null, e, e.Message).ToString());
            }
            finally
            {
                if (reader != null)
                    reader.Close();
            }

            if (notifier != null)
                notifier.DisplayMessage(ApplicationEvent.Information(Properties.Resources.LogPlayersImportDone).ToString());
        }

        /// <summary>
        /// Matches an existing player by code only. The player is updated when it has no date or
        /// the row's date is later; otherwise the row is ignored. TYPE and a non-empty PLATEFORME
        /// cell are parsed case-insensitively as enum names, so an unknown value throws and ends
        /// the import through the catch in ImportPlayers.
        /// </summary>
        private void ProcessPlayerLine(string line)
        {
            string[] s = line.Split(new char[] { '\t' });

            Player player = players.Find(delegate(Player p) { return s[codeIndex] == p.Code; });
            if (player != null)
            {
                // If the player already exists, only update if necessary
                if (!player.LastUpdate.HasValue || GetDateFromString(s[dateModificationIndex]) > player.LastUpdate)
                {
                    player.Name = s[nomIndex];
                    if (urlIndex > -1)
                        player.Url = s[urlIndex];
                    player.Type = (PlayerTypes)Enum.Parse(typeof(PlayerTypes), s[typeIndex], true);
                    player.LastUpdate = GetDateFromString(s[dateModificationIndex]);

                    // An empty platform cell leaves the stored platform unchanged.
                    if (platformIndex != -1 && !string.IsNullOrEmpty(s[platformIndex]))
                        player.Platform = (PlayerPlatform)Enum.Parse(typeof(PlayerPlatform), s[platformIndex], true);

                    if (motifTexteIndex != -1)
                        player.TextPattern = s[motifTexteIndex];

                    if (motifRegexIndex != -1)
                        player.RegexPattern = s[motifRegexIndex];

                    if (urlIndex != -1)
                        player.Url = s[urlIndex];

                    Player.Update(player);
                }
            }
            
            // Optional columns are read only when their header was present.
            if (player == null)
            {
                player = new Player();
                player.Code = s[codeIndex];
                player.Name = s[nomIndex];
                player.Type = (PlayerTypes)Enum.Parse(typeof(PlayerTypes), s[typeIndex], true);
                player.LastUpdate = GetDateFromString(s[dateModificationIndex]);

                if (urlIndex != -1)
                    player.Url = s[urlIndex];

                if (platformIndex != -1 && !string.IsNullOrEmpty(s[platformIndex]))
                    player.Platform = (PlayerPlatform)Enum.Parse(typeof(PlayerPlatform), s[platformIndex], true);

                if (motifTexteIndex != -1)
                    player.TextPattern = s[motifTexteIndex];

                if (motifRegexIndex != -1)
                    player.RegexPattern = s[motifRegexIndex];

                Player.Save(player);
                // Appended so a later tag row can link to this player by code.
                players.Add(player);
            }
        }

        /// <summary>
        /// Uses the same header scheme as the tag file. CODE, NOM, TYPE, DATE_MODIFICATION and
        /// PLATEFORME are required; URL_SITE_WEB, MOTIF_TEXTE and MOTIF_REGEX are optional.
        /// </summary>
        private void LoadPlayerHeaders(string line)
        {
            string[] s = line.Split(new char[] { '\t' });
            for (int i = 0; i < s.Length; i++)
            {
                if (s[i].ToUpper() == "CODE")
                    codeIndex = i;
                else if (s[i].ToUpper() == "NOM")
                    nomIndex = i;
                else if (s[i].ToUpper() == "URL_SITE_WEB")
                    urlIndex = i;
                else if (s[i].ToUpper() == "TYPE")
                    typeIndex = i;
                else if (s[i].ToUpper() == "DATE_MODIFICATION")
                    dateModificationIndex = i;
                else if (s[i].ToUpper() == "MOTIF_TEXTE")
                    motifTexteIndex = i;
                else if (s[i].ToUpper() == "MOTIF_REGEX")
                    motifRegexIndex = i;
                else if (s[i].ToUpper() == "PLATEFORME")
                    platformIndex = i;
            }

            if (s.Length < 3 || codeIndex == -1 || nomIndex == -1 || typeIndex == -1 || dateModificationIndex == -1 || platformIndex == -1)
                throw new ApplicationException(Properties.Resources.ErrorBadDefinitionFile);
        }

        /// <summary>
        /// Reads eight leading digits as year, month and day, and ignores any characters after
        /// them. A value that is too short, non-numeric or out of range returns null instead of
        /// throwing.
        /// </summary>
        private static DateTime? GetDateFromString(string line)
        {
            try
            {
                DateTime date = new DateTime(Convert.ToInt32(line.Substring(0, 4)), Convert.ToInt32(line.Substring(4, 2)), Convert.ToInt32(line.Substring(6, 2)));
                return date;
            }
            catch
            {
                return null;
            }
        }

        #region IImportExportStrategy Members

        public string Introduction
        { 
            get { return Properties.Resources.LabelSelectPlayerDefinitionFile; }
        }


        /// <summary>
        /// Always false, because this strategy only imports.
        /// </summary>
        public bool IsExport()
        {
            return false;
        }

        #endregion
    }
}
