/*
 * Sends a PLAY_NOW extension request; the waiting overlay is shown because isShowWaiting keeps its
 * default.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;

public class PlayNowRequest : BaseRequest {

	private PlayNowRequest() {
	}
	
	protected override IRequest Request
	{
		get {
                // The payload carries no keys.
                SFSObject request = new SFSObject();
                return new ExtensionRequest(CommonCmdTags.PLAY_NOW, request);
		}
	}

	/// <summary>
	/// Send request
	/// </summary>
	public static void SendMessage()
	{
        new PlayNowRequest().Send();
	}
	
	protected override String Dump
	{
		get {
			return "PlayNowRequest"; 
		}
	}
}
