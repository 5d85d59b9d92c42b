/*
 * Searches the SmartFox server for users whose display name contains the typed text, and lists up
 * to 15 of them in a scroll view. A find click subscribes to the find result, sends the request
 * and shows the waiting box with a 15-second timeout. The result handler then unsubscribes,
 * rebuilds the list and hides the waiting box.
 */
using UnityEngine;
using Sfs2X.Entities.Match;
using Sfs2X.Entities;
using System.Collections.Generic;

public class Transfer : MonoBehaviour 
{

	[SerializeField]
	private ScrollViewCommon _scroll;
	[SerializeField]
	private UIInput _name;
    void Start()
    {
	
    }
	public void showTransfer(){
		_scroll.RemoveallChild ();
	}
	public void hideTransfer(){
		this.gameObject.SetActive (false);
	}
	public void onClickFind()
	{
		SmartFoxConnection.Connection.AddEventListener(Sfs2X.Core.SFSEvent.USER_FIND_RESULT, OnUserFindResult);
		MatchExpression me = new MatchExpression("displayname", StringMatch.CONTAINS, _name.value);
		SmartFoxConnection.Connection.Send(new Sfs2X.Requests.FindUsersRequest(me));
		Context.Waiting.ShowWaiting(15.0f);
		Debug.Log ("onClickFind");
	}
	private void OnUserFindResult(Sfs2X.Core.BaseEvent evt)
	{
		Debug.Log ("OnUserFindResult");
		// Removing the listener here pairs with the add in onClickFind, so handlers do not pile up
		// across searches.
		SmartFoxConnection.Connection.RemoveEventListener(Sfs2X.Core.SFSEvent.USER_FIND_RESULT, OnUserFindResult);
		List<User> userlist = (List<User>)evt.Params["users"];
		GameObject item;
		// Caps the list at 15 items; with 4 users found, max becomes 4.
		int max = 15;
		if (userlist.Count < max) 
			max = userlist.Count;
		this._scroll.RemoveallChild ();
		for (int i = 0; i < max; i++) {
			item = NGUITools.AddChild ((_scroll.gameObject), StaticPrefab.GetPrefab ("Prefabs/Joker2x/GameItem/TranferItem"));
			item.GetComponent<TransferItem> ().addInfo (userlist [i]);
			this._scroll.AddGameObject (item, i.ToString (), 650, 75, false);
		}
		Context.Waiting.HideWaiting ();
		this._scroll.UpdateScrollView (true);

	}
	public void onClickClose(){
		hideTransfer ();
	}
	// Update is called once per frame
	void Update () 
	{
	
	}
}
