namespace Bralerio.Shared.DataAccess
{
    /// <summary>
    /// Says whether a command is inline SQL text or a stored procedure call.
    /// </summary>
    public enum DBCommandType
    {
        Text,
        StoredProcedure
    }
}
