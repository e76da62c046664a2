/*
 * Enumerations for Android-side values: camera capture size, activity result codes, dialog
 * outcomes and calendar months.
 */
using UnityEngine;

public enum AN_CameraCaptureType {
	Thumbnail = 0,
	FullSizePhoto = 1
}

public enum AdroidActivityResultCodes {
	/// <summary>
	/// RESULT_OK is -1 and RESULT_CANCELED is 0, the same values as Android's Activity result
	/// constants.
	/// </summary>
	RESULT_OK = -1,
	RESULT_CANCELED = 0,
	RESULT_FIRST_USER = 1
}

public enum AndroidDialogResult {
	YES = 0,
	NO = 1,
	RATED = 2,
	REMIND = 3,
	DECLINED = 4,
	CLOSED = 5
}

public enum AndroidMonth {
	/// <summary>
	/// Months are zero-based, JANUARY 0 through DECEMBER 11, as in java.util.Calendar.
	/// </summary>
	JANUARY = 0,
	FEBRUARY = 1,
	MARCH = 2,
	APRIL = 3,
	MAY = 4,
	JUNE = 5,
	JULY = 6,
	AUGUST = 7,
	SEPTEMBER = 8,
	OCTOBER = 9,
	NOVEMBER = 10,
	DECEMBER = 11
}
