/*
 * Asks the server for the user's items in one category through the ITEM extension tag, without a
 * waiting overlay.
 */
using System;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;

public class GetUserItemRequest : BaseRequest
{
    private int _category;
    private GetUserItemRequest(int category)
    {
        this.isShowWaiting = false;
        this._category = category;
    }

    protected override IRequest Request
    {
        get
        {
            SFSObject request = new SFSObject();
            // task is always 0 here; only category changes from call to call.
            request.PutInt("task", 0);
            request.PutInt("category", _category);
            return new ExtensionRequest(CommonCmdTags.ITEM, request);
        }
    }
    public static void SendMessage(int category)
    {
        new GetUserItemRequest(category).Send();
    }
    
    protected override String Dump
    {
        get
        {
            // The log label differs from the class name.
            return "GetGameItemRequest";
        }
    }
}
