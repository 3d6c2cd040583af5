/*
 * Adds nothing to CircleHighestAwardInfoDataBase, so its data is inherited.
 */
using UnityEngine;

public class CircleHighestAwardInfoData : CircleHighestAwardInfoDataBase {

}
