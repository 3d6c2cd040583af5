/*
 * Fetches exclusive attribute data by weaponId and level joined with an underscore, as in 12_3.
 */
using UnityEngine;

public class UserWeaponData : UserWeaponDataBase {
    public ExclusiveAttributeInfoData getInfo() {
        return StaticData.Instance.ExclusiveDictinary[this.weaponId + "_" + this.level];
    }

}
