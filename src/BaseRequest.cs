/*
 * Sends the request a subclass builds over the shared SmartFox connection and logs its label;
 * subclasses that leave isShowWaiting true also get a waiting overlay.
 */
using System;
using static Context;
using Sfs2X.Requests;
using System.Collections;

public abstract class BaseRequest
{
    protected bool isShowWaiting = true;
    public void Send()
    {
        SmartFoxConnection.Connection.Send(Request);
        UnityEngine.Debug.Log("Request: " + Dump);
        // The callback passed with 30 calls the current screen's RequestTimeOut.
        if (isShowWaiting)
            Context.Waiting.ShowWaiting(30, delegate(Hashtable input)
            {
                Context.currentMono.RequestTimeOut();
            });
    }
    
    protected abstract IRequest Request { get; }
    protected abstract String Dump { get; }
}
