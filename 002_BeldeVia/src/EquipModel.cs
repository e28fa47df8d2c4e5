using System.Collections.Generic;
using BeldeVia.Ui;

public class EquipModel : LBaseModel
{
    /// <summary>
    /// What the player wears, one piece per item slot.
    /// </summary>
    public Dictionary<EItemType, EquipExAttributes> BodyEquip = new Dictionary<EItemType, EquipExAttributes>();
}
