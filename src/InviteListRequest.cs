/*
 * Asks SmartFox for users whose IS_IN_ANY_ROOM property equals true, using the built-in
 * FindUsersRequest rather than an extension command.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using Sfs2X.Entities.Match;

public class InviteListRequest : BaseRequest {
    private SFSObject _req;

	/// <summary>
	/// isShowWaiting keeps its default, so sending shows the waiting overlay.
	/// </summary>
	public InviteListRequest()
	{
	}
	protected override IRequest Request
	{
		get {
            var exp = new MatchExpression(UserProperties.IS_IN_ANY_ROOM, BoolMatch.EQUALS, true);
            return new FindUsersRequest(exp);
		}
	}
    /*
    * ko tham so
    **/
	public static void SendMessage()
	{
        new InviteListRequest().Send();
    }
	protected override String Dump
	{
		get {
            return "InviteListRequest";
		}
	}
}
