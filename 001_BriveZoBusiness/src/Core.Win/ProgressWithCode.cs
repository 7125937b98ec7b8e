namespace BriveZo.Core.Win
{
    /// <summary>A progress report of one task, named by its code</summary>
    public class ProgressWithCode
    {
        public ProgressWithCode(string code, string message, int percentage)
        {
            this.Code = code;
            this.Message = message;
            this.Percentage = percentage;
        }

        public string Code { get; private set; }

        public string Message { get; private set; }

        public int Percentage { get; private set; }
    }
}
