/*
 * Results of an in-app purchase resolution, numbered 0 to 3 in order.
 */
using UnityEngine;

public enum GADInAppResolution {
    RESOLUTION_SUCCESS,
    RESOLUTION_FAILURE,
    RESOLUTION_INVALID_PRODUCT,
	RESOLUTION_CANCELLED
};
