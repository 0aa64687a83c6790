/*
 * Leaderboard time spans and collection scopes with explicit values: ALL_TIME is 2, TODAY is 0,
 * and GLOBAL is 1.
 */
using UnityEngine;


public enum GCBoardTimeSpan {
	ALL_TIME = 2,	
	WEEK = 1,	
	TODAY = 0	
}

public enum GCCollectionType {
	GLOBAL = 1,
	FRIENDS = 0
}
