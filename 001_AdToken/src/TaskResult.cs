namespace AdToken
{
    /// <summary>
    /// Outcome of an operation: whether it succeeded and, if not, why.
    /// </summary>
    public class TaskResult
    {
        public bool Success { get; set; }
        public string Message { get; set; }
    }
}
