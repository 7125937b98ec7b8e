/*
 * Writes every orphan player tag returned by PlayerTag.GetAllOrphanTags to a semicolon-separated
 * text file with a header row. Progress goes to the notifier in fixed steps of 20, 40, 60 and 100,
 * not in proportion to the rows written.
 */
using System.IO;
using System.Collections.Generic;
using System;
using System.Windows.Forms;
using NHibernate;
using BriveZo.Business.Domain;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Logging;

namespace BriveZo.Business.Strategies {
	/// <summary>Export player tags in the database</summary>
    public class PlayersExporter : IImportExportStrategy {
        /// <summary>Export</summary>
        /// <param name="filename">Exported file</param>
        /// <param name="notifier">ProgressNotifier for notifying progress to UI</param>
        public void Start(string filename, string baseDirectory, IProgressNotifier notifier) {
            // The notifier is required here, unlike in the importer, because every step below
            // calls it without a null check.
            Validator.ArgumentNotNull(notifier, "ProgressNotifier is needed");
            notifier.DisplayMessage(Resources.Properties.Resources.StatusStarting);
            notifier.DisplayProgress(20);

            IList<PlayerTag> orphan = PlayerTag.GetAllOrphanTags();
            notifier.DisplayMessage(Resources.Properties.Resources.StatusQueryingDatabase);
            notifier.DisplayProgress(40);
            notifier.DisplayMessage(Resources.Properties.Resources.StatusExportingToFile);
            // Passing false overwrites an existing file. The using block closes the writer even if
            // a write throws.
            using (StreamWriter streamWriter = new StreamWriter(filename, false)) {
                streamWriter.WriteLine("Player;Tag;Version");
                foreach (PlayerTag player in orphan) {
                    // A tag with no player gets an empty first column, so the row still has three
                    // columns.
                    streamWriter.WriteLine(string.Format("{0};{1};{2}", player.Player!=null?player.Player.Code:string.Empty, player.Tag, player.Version));
                }
                streamWriter.Flush();
            }
            notifier.DisplayMessage(Resources.Properties.Resources.StatusArchiving);
            notifier.DisplayProgress(60);
            notifier.DisplayMessage(Resources.Properties.Resources.LogDone);
            notifier.DisplayProgress(100);
        }

        /// <summary>Used method description</summary>
        public string Introduction { get { return Resources.Properties.Resources.LabelChooseAFileToExport; } }

        /// <summary>
        /// Is this an export strategy?
        /// </summary>
        public bool IsExport() {
            // True marks this strategy as an export.
            return true;
        }
    }
}
