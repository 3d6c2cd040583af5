/*
 * Adds nothing to CdkeyBatchDataBase, so all of its data comes from the base class.
 */
using UnityEngine;

public class CdkeyBatchData : CdkeyBatchDataBase {
}
