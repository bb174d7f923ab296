namespace MibeNia
{
    /// <summary>
    /// Результат операции с прибором
    /// </summary>
    public enum IxrilorResult
    {
        SUCCESS = 0,
        ERROR,
        TIMEOUT,
        CONFLICT
    }
}
