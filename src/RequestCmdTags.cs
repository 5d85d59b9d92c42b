/*
 * Command tags for extension requests; FeedBackRequest, LogToServerRequest and ShareChipRequest
 * read FEED_BACK, LOG_TO_SERVER and SHARE_CHIP from here.
 */
using System;

public class RequestCmdTags
{
    public const String GAME_STATUS = "p-game-status";
    public const String ROOM_ADDED = "c-ra";
    public const String USER_INFO = "c-ui";
    /// <summary>
    /// This differs from CommonCmdTags.USER_ITEM, which is "b-item".
    /// </summary>
    public const String USER_ITEM = "c-item";
    public const String SIT_DOWN = "c-sd";
    public const String STAND_UP = "c-su";
    public const String ACTOR_ROTATED = "c-rar";
    public const String JOIN_ROOM = "c-join-room";
    public const String USER_READY = "c-ready";
    /// <summary>
    /// Same string as CommonCmdTags.USER_ACTION.
    /// </summary>
    public const String USER_ACTION = "b-user-action";
    public const String LOG_TO_SERVER = "b-log-server";
    public const String KICK = "b-kick";
    public const String CHOOSE_GAME = "b-choose-game";
    public const String FEED_BACK = "c-feedback";
    public const String SHARE_CHIP = "bp-shareChip";
    
}
