namespace BriveZo.Business.Core.Commands {
    using System;
    using System.Text.RegularExpressions;
    using BriveZo.Core.Win;
    using BriveZo.Core.Win.Logging;
    using BriveZo.Business.Domain;

    public sealed class GetMostRecentProductVersionCommand : Command<ProductVersion> {
        /// <summary>
        /// Server address; it must not be null.
        /// </summary>
        private Uri m_CheckUri;
        /// <summary>
        /// Usage keyword sent to the server; CheckForNewerVersionCommand passes "register" or
        /// "check".
        /// </summary>
        private string m_Usage;
        private string m_ExtraData;

        #region Constructors
        
        private GetMostRecentProductVersionCommand(Uri checkUri, string usage, string extraData) {
            Validator.ArgumentNotNull(checkUri, "checkUri");
            SetCheckUri(checkUri);
            SetUsage(usage);
            SetExtraData(extraData);
        }
        #endregion

        #region Private Methods

        private Uri GetCheckUri() {
            return m_CheckUri;
        }

        private void SetCheckUri(Uri checkUri) {
            m_CheckUri = checkUri;
        }

        private string GetUsage() {
            return m_Usage;
        }

        private void SetUsage(string usage) {
            m_Usage = usage;
        }

        private string GetExtraData() {
            return m_ExtraData;
        }

        private void SetExtraData(string extraData) {
            m_ExtraData = extraData;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Creates an instance of <see cref="GetMostRecentProductVersionCommand" />.
        /// </summary>
        public static GetMostRecentProductVersionCommand Create(Uri checkUri, string usage, string extraData) {
            return new GetMostRecentProductVersionCommand(checkUri, usage, extraData);
        }

        #endregion

        #region Core Command Overrides
        protected override void ExecuteInternal() {
            var version = new Version(0, 0, 0, 0);
            var response = NorlaTiaHelper.LogUsage(GetCheckUri(), GetUsage(), GetExtraData());

            var responses = response.Split(';');
            var versionNrStr = responses[0];
            var primaryUrl = responses.Length > 1 ? responses[1] : string.Empty;
            var secondaryUrl = responses.Length > 2 ? responses[2] : string.Empty;

            var expression = new Regex(@"([0-9]+.[0-9]+.[0-9]+.[0-9]+)");
            // Only the first match is used, and any other text in the field is ignored.
            if (expression.IsMatch(versionNrStr, 0)) {
                version = new Version(expression.Match(versionNrStr).Value.Replace(@"<span>", string.Empty).Replace(@"</span>", string.Empty));
            }

            Result = new ProductVersion { Version = version, PrimaryUrl = primaryUrl, SecondaryUrl = secondaryUrl };
        }
        #endregion
    }
}
