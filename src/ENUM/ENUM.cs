namespace ENUM {
	public enum Scene {
		INITIALIZE, GARDEN, GARDEN_DETAIL, GARDEN_DETAIL_GENERATE, GARDEN_ExCANISTER, GARDEN_ExELIXIR,
		GARDEN_ExPLOW, GARDEN_ExRAPID, GARDEN_OPTION, LABO, LABO_BOX, LABO_BOXREPAIR, LABO_REWARD,
		LABO_OPTION, ANIMATION_WAIT
	}
	public enum Mode { MAIN, XENOM }
	// Crop numbers; a box slot or canister entry may hold any number up to 99.
	public enum ID { EMPTY = -1, stonetool, bonefire, wheel, gladius, gunpowder, printpress, coke, engine, planet, repairearth }
	public enum Condition { NONE, ANALYS }
	public enum Alert { EMPTY_ELIXIR, NEED_KEY }
	public enum Room { GARDEN }
	public enum Ending { ENDING_NORMAL, ENDING_XENOM }
}
