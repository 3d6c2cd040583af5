/*
 * Holds the training constants and its open window: IsClose is false only while openTime <= now <
 * closeTime.
 */
using UnityEngine;

/// <summary>
/// 历练
/// </summary>
public class UserTrainingData : UserTrainingDataBase {
	/// <summary>
	/// 历练出现的关卡数
	/// </summary>
	public const int TRAINING_COUNT = 5;

	public const int CHAPTER_ID1 = 101;
	public const int CHAPTER_ID2 = 102;
	public const int CHAPTER_ID3 = 103;

	public int openTime;
	public int closeTime;
	public string openWeeks;

	/// <summary>
	/// 没有开放，开始时间-结束时间
	/// </summary>
	public bool IsClose {
		get {
			return closeTime <= TimeUtil.GetNowInt() || openTime > TimeUtil.GetNowInt();
		}
	}
}
