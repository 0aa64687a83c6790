/*
 * Two camera capture modes, a thumbnail or a full-size photo, valued 0 and 1.
 */
using UnityEngine;


public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
}
