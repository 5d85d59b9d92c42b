/*
 * Fills one ranking row's labels and avatar from a server SFSObject. AddInfo shortens long names,
 * pads the position to two digits, and shows chips, or for task 2 shows the level and hides dola.
 */
using UnityEngine;
using static Context;
using Sfs2X.Entities.Data;

public class RankingItem : MonoBehaviour
{
    public GameObject orderNumberLabel;
    public GameObject chipLabel;
    public GameObject nameLabel;
    public GameObject avatarTexture;
    public GameObject dola;
    
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    
    // Thêm thông tin user vào đây
    public void AddInfo(int orderNumber, SFSObject obj, int task)
    {   
        string name = obj.GetUtfString("displayname");
        // Names longer than 18 characters are cut to 18 and get "..." added, so a 20-character
        // name becomes 21 characters.
        if (name.Length > 18)
            name = name.Substring(0, 18) + "...";
        string numberString = orderNumber.ToString();
        // Single digits get a leading zero, so 7 shows as "07" and 12 stays "12".
        if (numberString.Length == 1)
            numberString = "0" + numberString;
        orderNumberLabel.GetComponent<UILabel>().text = numberString;
        
        if (task != 2)
            chipLabel.GetComponent<UILabel>().text = Joker2XUtils.FormatChip(obj.GetInt("chip"));
        else
        {
            // The level is shown as plain text without chip formatting.
            chipLabel.GetComponent<UILabel>().text = obj.GetInt("level") + "";
            dola.SetActive(false);
        }

        nameLabel.GetComponent<UILabel>().text = name;
        Joker2XUtils.LoadImage(avatarTexture, obj.GetUtfString("avatar"), false);
    }
    
}
