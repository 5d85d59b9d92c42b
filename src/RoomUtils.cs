using System.Collections.Generic;
using Sfs2X.Entities;

/// <summary>
/// The users and the game state of the room this client last joined.
/// </summary>
public class RoomUtils
{
    public static List<User> GetUserList()
    {
        return SmartFoxConnection.Connection.LastJoinedRoom.UserList;
    }

    /// <summary>
    /// The users with a seat.
    /// </summary>
    public static List<User> GetPlayerList()
    {
        return SmartFoxConnection.Connection.LastJoinedRoom.PlayerList;
    }

    public static int GetPlayerCount()
    {
        return GetPlayerList().Count;
    }

    /// <summary>
    /// From the room variable "gameState"; a room without one is waiting.
    /// </summary>
    public static JokerEnum.ClientGameState GetGameState()
    {
        Room room = SmartFoxConnection.Connection.LastJoinedRoom;
        return room.ContainsVariable("gameState") ? (JokerEnum.ClientGameState)room.GetVariable("gameState").GetIntValue() : JokerEnum.ClientGameState.GS_IN_GAME_WAITING;
    }
}
