/// <summary>
/// State that the whole client shares: the open scene, its waiting overlay and the table group the
/// player chose, with the per-group tables.
/// </summary>
public static class Context
{
    public delegate void OnDeletegateNone();
    public delegate void OnDeletegateObject(object obj);

    /// <summary>
    /// Thinking time in milliseconds and room bet in chips, indexed by table group.
    /// </summary>
    private static readonly int[] thinkingTimeByGroup = { 15000, 15000, 20000, 20000, 30000 };
    private static readonly int[] betRoomChipByGroup = { 100, 500, 1000, 5000, 10000 };

    public static WaitingBox Waiting;
    public static GameScene currentMono;
    public static string fbKey;
    public static int currentGroupIndex;
    public static int currentGameId;

    public static int GetGroupThinkingTimeByGroup(int group)
    {
        return thinkingTimeByGroup[group];
    }

    public static int GetBetRoomChipByGroup(int group)
    {
        return betRoomChipByGroup[group];
    }
}
