/*
 * Adds nothing to ChestInfoDataBase, so all of its data is inherited.
 */
using UnityEngine;
public class ChestInfoData : ChestInfoDataBase {
}
