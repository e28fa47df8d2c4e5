/*
 * Declares five parameterless internal callback types for updating lure, camera, blur, rod and
 * fish rotation.
 */
using UnityEngine;
using BeldeVia.Utils;
using BeldeVia.Common;

internal delegate void UpdateLureFunc();
internal delegate void UpdateMainCamFunc();
internal delegate void UpdateRadialBlurFunc();
internal delegate void UpdateRodFunc();
internal delegate void UpdateFishRotateFunc();
