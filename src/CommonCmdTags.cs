/*
 * String command tags that request classes pass to ExtensionRequest to choose the server-side
 * handler.
 */
using System;

public class CommonCmdTags
{
    /// <summary>
    /// b-um = gop fb
    /// </summary>
    public const String USER_MERGE = "b-um";
    public const String USER_UPDATE_PROFILE = "b-up";
    public const String TOPUP = "b-topup";
    public const String ITEM = "b-item";

    /// <summary>
    /// RequestCmdTags.USER_ACTION holds the same string.
    /// </summary>
    public const String USER_ACTION = "b-user-action";
    /// <summary>
    /// Same value as ITEM, so both names reach the same handler.
    /// </summary>
    public const String USER_ITEM = "b-item";
    public const String USER_LIST = "b-u-list";
    public const String INVITATION = "b-inv";
    public const String LANGUAGE = "b-language";
    public const String BACK_SERVER = "b-back-server";
    public const String PINGV2 = "b-pingv2";

    public const String PLAY_NOW = "bp-playnow";
    public const String ZONE_REQUEST = "b-zone-request";
    
}
