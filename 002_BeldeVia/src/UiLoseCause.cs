/*
 * Holds the lose-cause screen's description label and its two buttons.
 */
using UnityEngine;
using BeldeVia.Common;
using BeldeVia.Ui;
using UnityEngine.UI;

public class UiLoseCause : LBaseUi
{
    public Text LbDesc;
    public LUIButton BtnRetry;
    public LUIButton BtnGoOn;
}
