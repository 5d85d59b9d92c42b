/*
 * Shows a modal waiting overlay that other code reaches through Context.Waiting. The timed
 * ShowWaiting overloads schedule TimeOut, which calls any stored callback with an empty Hashtable
 * and then hides the box. HideWaiting cancels a pending timeout.
 */
using UnityEngine;
using System.Collections;
using System;

public class WaitingBox : MonoBehaviour {
	public Action<Hashtable> action;
	void Awake () {
		// The scene's box registers itself, hidden until a request shows it.
		Context.Waiting = this;
		this.gameObject.SetActive (false);
	}
	void Start () {
		// Anchors every edge of the Background widget to the parent with zero offset, so it
		// stretches over the parent's whole area.
		UIWidget box = transform.Find ("Background").GetComponent<UIWidget> ();
		if (box != null) {
			box.bottomAnchor.target = transform.parent;
			box.bottomAnchor.absolute = 0;
			box.topAnchor.target = transform.parent;
			box.topAnchor.absolute = 0;
			box.leftAnchor.target = transform.parent;
			box.leftAnchor.absolute = 0;
			box.rightAnchor.target = transform.parent;
			box.rightAnchor.absolute = 0;

		}

	}

	public void ShowWaiting(){
		this.gameObject.SetActive (true);

	}
	public void HideWaiting(){
		this.gameObject.SetActive (false);
		if (this.IsInvoking("TimeOut"))
		{
			this.CancelInvoke("TimeOut");
		}
	}
	public void ShowWaiting(float time){
		// Clears a callback left from an earlier call, so this timeout only hides the box.
		action = null;
		this.gameObject.SetActive (true);
		this.CancelInvoke ("TimeOut");
		this.Invoke ("TimeOut", time);
	}
	public void ShowWaiting(float time, Action<Hashtable> action){
		this.gameObject.SetActive (true);
		this.action = action;
		if (this.IsInvoking ("TimeOut")) {
			this.CancelInvoke("TimeOut");
			Debug.Log("Show Timeout invoke");
		}
		this.Invoke ("TimeOut", time);
	}
	private void TimeOut(){
		Debug.Log ("TimeOut");
		if (action != null)
			action(new Hashtable());
		this.gameObject.SetActive (false);
	}
}
