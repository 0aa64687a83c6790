/*
 * Achievement states and types, board time spans and collection scopes, each with explicit values;
 * GLOBAL is 0 and FRIENDS is 1 here, the reverse of GCCollectionType.
 */
using UnityEngine;

public enum GPAchievementState {
	STATE_UNLOCKED = 0,
	STATE_REVEALED = 1,
	STATE_HIDDEN = 2

}

public enum GPAchievementType {
	TYPE_STANDARD = 0,
	TYPE_INCREMENTAL = 1
}

public enum GPBoardTimeSpan {
	ALL_TIME = 2,	
	WEEK = 1,	
	TODAY = 0	
}

public enum GPCollectionType {
	GLOBAL = 0,
	FRIENDS = 1
}
