using UnityEngine;
using Sfs2X.Entities;
using Sfs2X.Requests;
using Sfs2X.Entities.Data;
using static Context;

public class TransferItem : MonoBehaviour {
	[SerializeField]
	private UILabel _name;
	[SerializeField]
	private UIInput _chipInput;
	[SerializeField]
	private UITexture _avatarTexture;
	private User _user;
	private int _chip;

	// Use this for initialization
	void Start () {
	
	}

	public void addInfo(User u)
	{
		_user = u;
		_name.text = JokerUserUtils.GetFormatDisplayName(u, 10);
		Joker2XUtils.LoadImage(_avatarTexture.gameObject, JokerUserUtils.GetAvatar(u), false);
	}

	public void onclickOk()
	{
		if(_chipInput.value == string.Empty)
		{
			_chipInput.value = "0";
		}
		// An empty box was turned into "0" above; an amount that is not a number or is too large for
		// an int also counts as 0.
		int.TryParse(_chipInput.value, out _chip);

		// The box is cleared before the prompt, so cancelling also loses the typed amount.
		_chipInput.value = string.Empty;
		int cost = 100;
		// Amounts above 100 are rounded to the nearest 100. For example, 1249 becomes 1200 and
		// 1251 becomes 1300. A remainder of exactly 50 is kept, so 1250 stays 1250. Amounts of 100
		// or less are not changed.
		if(_chip>cost){
			int mod = _chip % cost;
			_chip = _chip - mod;
			if(mod < (cost/2))
			{
				mod = 0;
			}
			if(mod > (cost/2))
			{
				mod = cost;
			}
			_chip += mod;
		}
		
		Debug.Log("onclickOk chip ===="+_chip);

		// The transfer is only sent if the player answers yes.
		OnDeletegateObject yesAction = (object obj) =>
		{
			SFSObject data = new SFSObject();
            data.PutInt("data",_chip);
            data.PutUtfString("name",_user.Name);
            ShareChipRequest.SendMessage(data);
            Debug.Log("dong ý chuyen tien");
		};

        string msg = string.Format(Language.PROFILE_NOTICE_TRANSFER, _chip, JokerUserUtils.GetFormatDisplayName(_user, 15));
        
        Messenger.AddYesNoMessage(msg, yesAction, null, null, null, "","","",true);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
