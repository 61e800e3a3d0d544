/*
 * Fills a panel with translated text: Start sets the title and both role descriptions once, and
 * RenewData makes the panel active, sets the two description labels and repositions the table.
 */
using UnityEngine;

public class GodAbilityBoard : MonoBehaviour {

	public UILabel txtTitle;
	public UILabel txtDesc1;
	public UILabel txtDesc2;
	public UISprite spAtk;
	public UILabel txtAtkName;
	public UILabel txtAtkDesc;
	public UILabel txtAtkRoleDesc;
	public UISprite spDef;
	public UILabel txtDefName;
	public UILabel txtDefDesc;
	public UILabel txtDefRoleDesc;
	public UITable tableDesc;

	// Use this for initialization
	void Start () {
		txtTitle.text = TranslationHelper.Translate ("Msg_TSJC");
		txtAtkRoleDesc.text = TranslationHelper.Translate ("Msg_GODSKILL_ATTACK_ROLE");
		txtDefRoleDesc.text = TranslationHelper.Translate ("Msg_GODSKILL_DEFEND_ROLE");
	}

	public void RenewData(Destiny.Game.Pet pet) {
		// Shows this panel's object with the refreshed texts; the pet argument is never read.
		UnityHelper.SetGOActive (this, true);
		txtDesc1.text = TranslationHelper.Translate ("Msg_DZJJDJJS");
		txtDesc2.text = TranslationHelper.Translate ("Msg_DZJJSM");
		// Called after setting the descriptions so the table lays its children out again to fit
		// their new text.
		tableDesc.Reposition ();
	}
}
