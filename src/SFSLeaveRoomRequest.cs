/*
 * Leaves the current room through SmartFox's built-in LeaveRoomRequest; the waiting overlay is
 * shown because isShowWaiting keeps its default.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;

public class SFSLeaveRoomRequest : BaseRequest {

	private SFSLeaveRoomRequest() {
	}
	
	protected override IRequest Request
	{
		get {
			return new LeaveRoomRequest();
		}
	}

	/// <summary>
	/// Send request
	/// </summary>
	public static void SendMessage()
	{
		new SFSLeaveRoomRequest().Send();
	}
	
	protected override String Dump
	{
		get {
			return "SFSLeaveRoomRequest"; 
		}
	}
}
