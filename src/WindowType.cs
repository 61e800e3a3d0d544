/// <summary>
/// 界面窗口类型
/// </summary>
public enum WindowType
{
	/// <summary>
	/// None is 0, so a WindowType field that is never assigned names no window.
	/// </summary>
	None = 0,
	Package = 1,
	HeroList = 2,
	BattlePrepare = 3,
	Formation = 4,
	Lottery = 5,
	Wiki = 6,
	Arena = 7,
	Copy = 8,
	God = 9,
	Social = 10,
	Rank = 11,
	HeroDetail = 12,
	ShoppingMall = 13,
	PopupContent = 14,
	ActivityHall = 15,
	ChangeName = 16,
	GuildWindow = 17,
	Chat = 18,
	MailWindow = 19,
	ItemShop = 20,
	VoidWindow = 21,
	Setting = 22,
	GuildCreate = 23,
	DailyActivity = 24,
	HeroCompose = 25,
	HeroRemove = 26,
	MoJing = 27,
	MoJingDecompose = 28,
	EquipRecast = 29,
	HeroFashion = 30,
	WikiHeroContent = 31,
	VentureLicence = 32,
	RaidBoss = 33,
	ActivitySign = 34,
	DailyCopy = 35,
	GlobalLottery = 36,
	ActivityNoticeWindow = 37,
	ActivityNoticeImgWindow = 38,
	FightWindow = 39,
	Treasure = 40,
	BossChallenge = 41,
	VIP = 42,
	Dungeon = 43,
	SpecialTimeShop = 44,
	DiceWindow = 45,
	DiceMap = 46,
	WishingPool = 47,
	FirstCharge = 48,
	DicemapMain = 49,
	DicemapExplore = 50,
	/// <summary>
	/// Values run without gaps from 0 to 51, so a window type appended after this one would take
	/// 52.
	/// </summary>
	MoJingHeroList = 51,
}
