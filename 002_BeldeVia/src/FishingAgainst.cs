/*
 * Declares state enums for the vessel, screen white-out, weather and zoom zone, each starting at
 * Idle or Inside with value zero.
 */
using UnityEngine;
using BeldeVia.Utils;
using BeldeVia.Common;

/// <summary>
/// Invalid is -1, below the zero-based Idle state.
/// </summary>
public enum VESSEL_STATE{
	Invalid = -1,
	Idle = 0,
	Start = 1,
	MoveLeft = 2,
	MoveRight = 3,
	Stop = 4,
	Wait = 5,
}

public enum WHITE_OUT_STATE{
	Idle = 0,
	StartWhiteOut = 1,
	WhiteOut = 2,
	DecreaseWhiteOut = 3,
	BigFishStartWhiteOut = 4,
	BigFishWhiteOut = 5,
	Dismiss = 6,
}

public enum WEATHER_STATE{
	Invalid = -1,
	Idle = 0,
	Sunny = 1,
	ReadyToRain = 2,
	Raining = 3,

}

public enum ZOOM_IN_ZONE{
	Inside = 0,
	Outside = 1,
	EnterInto = 2,
}
