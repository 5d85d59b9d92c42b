/*
 * Response command strings, each beginning with "s-", kept apart from the request tag classes.
 */
using System;

public class ResponseCmdTags
{
    public const String SYSTEM_MESSAGE = "s-sysmessage";
    public const String LOAD_CONFIG = "s-loadconfig";
    public const String EXCEPTION = "s-exception";
    public const String DEAL_CARD = "s-dealCard";
    public const String START_GAME = "s-startGame";
    /// <summary>
    /// This differs from RequestCmdTags.ACTOR_ROTATED, which is "c-rar".
    /// </summary>
    public const String ACTOR_ROTATED = "s-actorRotated";
    public const String RESET_CYCLE = "s-resetCycle";
    public const String END_GAME = "s-endGame";
    public const String PUNISH = "s-punish";
    public const String SUB_PUNISH = "s-sub-punish";
    public const String USER_LEAVE_ROOM = "s-leave-room";
}
