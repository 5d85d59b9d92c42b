/*
 * Checks that each request class reaches the scripted server in a given written form. Also covers
 * that the SmartFox built-in requests raise their matching events in the order they were sent. The
 * last two tests cover the waiting overlay: its time-out message, and cancelling it by hiding the
 * overlay.
 */
using System.Collections.Generic;
using Sfs2X.Core;
using Xunit;

public class RequestTests : HostTest
{
    [Theory]
    [InlineData("send FeedBackRequest hello", "ExtensionRequest c-feedback {data: hello}")]
    [InlineData("send GetUserItemRequest 3", "ExtensionRequest b-item {task: 0, category: 3}")]
    [InlineData("send InviteListRequest", "FindUsersRequest (${IS_IN_ANY_ROOM} == True)")]
    [InlineData("send InviteRequest room=5", "ExtensionRequest b-inv {room: 5}")]
    [InlineData("send JokerLogoutRequest", "LogoutRequest")]
    [InlineData("send LogToServerRequest log=x", "ExtensionRequest b-log-server {log: x}")]
    [InlineData("send MergeFBRequest", "ExtensionRequest b-um {accessToken: TOKEN, accountType: 2}")]
    [InlineData("send PingPongV2Request", "ExtensionRequest b-pingv2 {}")]
    [InlineData("send PlayNowRequest", "ExtensionRequest bp-playnow {}")]
    [InlineData("send PublicMessageRequest hi", "PublicMessageRequest hi null")]
    [InlineData("send SFSLeaveRoomRequest", "LeaveRoomRequest")]
    [InlineData("send ShareChipRequest data=5 name=bob", "ExtensionRequest bp-shareChip {data: 5, name: bob}")]
    [InlineData("send UpdateUserInfoRequest displayname=Al", "ExtensionRequest b-up {displayname: Al}")]
    [InlineData("send UserListRequest page=1", "ExtensionRequest b-u-list {page: 1}")]
    public void EachRequestReachesTheServerAsWritten(string command, string expected)
    {
        // Context.fbKey is set to TOKEN so that MergeFBRequest's accessToken can be matched as
        // text.
        string output = Run("user 1 alice displayname=Alice", "me 1", "open topup", "type Context.fbKey TOKEN", command);
        Assert.Contains("[server] " + expected, output);
    }

    [Fact]
    public void BuiltInRequestsAreAnsweredWithTheirEvents()
    {
        Run("user 1 alice displayname=Alice", "user 2 bob displayname=Bob", "me 1", "open topup");
        List<string> received = new List<string>();
        foreach (string type in new[] { SFSEvent.USER_FIND_RESULT, SFSEvent.LOGOUT, SFSEvent.USER_EXIT_ROOM, SFSEvent.PUBLIC_MESSAGE })
        {
            // Records each event's type, plus the user count whenever a "users" parameter is
            // present, e.g. "userFindResult2" for two users.
            SmartFoxConnection.Connection.AddEventListener(type, evt => received.Add(evt.Type + (evt.Params.ContainsKey("users") ? ((List<Sfs2X.Entities.User>)evt.Params["users"]).Count.ToString() : "")));
        }
        Run("send InviteListRequest", "send PublicMessageRequest hi", "send SFSLeaveRoomRequest", "send JokerLogoutRequest");
        // Events must arrive in the same order as the requests were sent.
        Assert.Equal(new[] { "userFindResult2", "publicMessage", "userExitRoom", "logout" }, received);
        // After the leave-room request, LastJoinedRoom is null.
        Assert.Null(SmartFoxConnection.Connection.LastJoinedRoom);
    }

    [Fact]
    public void UnansweredRequestTimesOutThroughTheOpenScreen()
    {
        Run("open topup", "send PlayNowRequest");
        Assert.True(Context.Waiting.gameObject.activeSelf);
        // No time-out at 29.5 seconds but one by 30.5, so the limit falls in between; when it
        // fires, the overlay hides and the topup screen shows the messenger text.
        string output = Run("wait 29.5");
        Assert.DoesNotContain("RequestTimeOut", output);
        output = Run("wait 1", "show");
        Assert.Contains("RequestTimeOut", output);
        Assert.Contains("/topup/Messenger/Dialog/Label: text=\"The server did not answer. Please try again.\"", output);
        Assert.False(Context.Waiting.gameObject.activeSelf);
    }

    [Fact]
    public void HidingTheOverlayCancelsTheTimeOutAndSilentRequestsShowNone()
    {
        // Hiding the overlay cancels the pending time-out, and a ping never shows the overlay at
        // all.
        Run("open topup", "send PlayNowRequest", "click WaitingBox.HideWaiting");
        Assert.DoesNotContain("RequestTimeOut", Run("wait 31"));
        Run("send PingPongV2Request");
        Assert.False(Context.Waiting.gameObject.activeSelf);
    }
}
