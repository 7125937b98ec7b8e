using System.ComponentModel;
using BriveZo.Business.Core.Commands;
using BriveZo.Core.Win;
using BriveZo.Core.Win.Presentation.Forms;

namespace BriveZo.Settings.Presentation
{
	/// <summary>
	/// Updates the reference data as soon as it is shown: extracts the archive shipped with the program into
	/// the reference data directory, then imports its players and locations into the database, each when
	/// asked; shows their progress and closes when done.
	/// </summary>
	public class UpdateReferenceData : BackgroundProcessForm, IProcessingStrategy, IProgressNotifier
	{
		private readonly string referenceDataDirectory;
		private readonly bool extract;
		private readonly bool import;
		private BackgroundWorker worker;
		private int progress;

		public UpdateReferenceData(string referenceDataDirectory, bool extract, bool import)
		{
			this.referenceDataDirectory = referenceDataDirectory;
			this.extract = extract;
			this.import = import;

			Text = BriveZo.Resources.Properties.Resources.ImportingData;
			Strategy = this;
		}

		public string Introduction
		{
			get { return string.Empty; }
		}

		public void Start(object[] parameters, BackgroundWorker worker, DoWorkEventArgs e)
		{
			this.worker = worker;

			if (extract)
			{
				DisplayMessage(BriveZo.Resources.Properties.Resources.LogExtractingDefinitions);
				Run(ExtractReferenceDataCommand.Create(referenceDataDirectory));
			}

			if (import)
			{
				Run(ImportReferenceDataCommand.Create(referenceDataDirectory + @"\Players", referenceDataDirectory + @"\Locations"));
			}

			DisplayProgress(100);
		}

		private void Run(Command command)
		{
			if (command.Using(Log).Using(this).Execute().HasError)
				throw command.Error;
		}

		public void DisplayProgress(int value)
		{
			progress = value;
			worker.ReportProgress(value);
		}

		public void DisplayMessage(string message)
		{
			worker.ReportProgress(progress, message);
		}
	}
}
