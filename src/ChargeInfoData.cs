/*
 * Adds nothing to ChargeInfoDataBase, so all of its data is inherited.
 */
using UnityEngine;
public class ChargeInfoData : ChargeInfoDataBase {
}
