/*
 * Shows one hero recipe as a loop-list entry: SetData fills the icon at level zero, names the
 * outer widget by hero ID and clears the selection mark, and clicking that widget hands this item
 * to OnHeroClick.
 */
using UnityEngine;
using Destiny.Game;
using System;

public class HeroRecipeItem : LoopItem {
	public HeroContentItem IconItem;
	public UISprite spSelected;
	public RedPointControl redPoint;
	public Action<HeroRecipeItem> OnHeroClick;
	public UIWidget iconOuter;
	public HeroRecipeSource RecipeData;

	private void Start() {
		if(iconOuter) {
			UIEventListener.Get(iconOuter.gameObject).onClick += onHeroClickEvent;
		}
	}

	public override void SetData(object obj) {
		// An object that is not a HeroRecipeSource throws InvalidCastException here.
		RecipeData = (HeroRecipeSource)obj;
		renewData(RecipeData);
	}

	private void renewData(HeroRecipeSource recipe) {
		var data = recipe.HeroData;
		IconItem.SetData(new Hero_UI(recipe, HeroUIType.Normal));
		IconItem.SetLevel(0);
		if(iconOuter !=null) {
			iconOuter.name = "heroIcon_" + data.HeroID;
		}
		IsSelected = false;
	}

	//提示红点
	private void SetRedPoint() {
	}

	/// <summary>
	/// Write-only; with no spSelected assigned, setting it does nothing.
	/// </summary>
	public bool IsSelected {
		set {
			if(spSelected != null) {
				spSelected.SetGOActive(value);
			}
		}
	}

	void onHeroClickEvent(GameObject go) {
		if(OnHeroClick != null) {
			OnHeroClick(this);
		}
	}
}
