namespace BriveZo.Core.Win.Licensing
{
	/// <summary>
	/// The edition a licence grants. Names the parts use for the same edition stand as aliases.
	/// </summary>
	public enum ProductEdition
	{
		None,
		Evaluation,
		Community,
		Express,
		Professional,
		Enterprise,
		Basic,
		Standard,
		Premium,
		Advanced,
		StandardDeployment,
		LocalReporting,
		RemoteReporting,
		InternetMarketingCompanySuite,
		SignageBeat,
		SignageTest,

		Trial = Evaluation,
		Free = Community,
		Pro = Professional
	}
}
