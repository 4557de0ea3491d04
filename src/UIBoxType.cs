/// <summary>
/// Identifies each UI box or screen; values are implicit, so MainInterface is 0 and ShopItemShowBox
/// is 24, and inserting a member shifts every later value.
/// </summary>
public enum UIBoxType
{
	MainInterface,
	SettingBox,
	ModelBox,
	ShopBox,
	QuitGameBox,
	ActivityCenterBox,
	TurnplateBox,
	KeyConversionBox,
	ConversionCenterBox,
	SystemAwardBox,
	DuplicateBox,
	StrngthBox,
	GiftBox,
	SupperGiftBagBox,
	FirstBuyBox,
	LevelInfoBox,
	AoteJiazhuBox,
	AotemanZaohuan,
	NewTurnplateBox,
	LockWuJinBox,
    OneKeyFullLevelBox,
	AchievementBox,
	ActivityNoticeBox,
	ComplainBox,
	ShopItemShowBox
}
