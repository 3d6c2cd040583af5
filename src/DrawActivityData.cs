/*
 * Both classes add no members to their DrawActivity base types.
 */
using UnityEngine;
public class DrawActivityAwardData : DrawActivityAwardDataBase
{
	public DrawActivityAwardData(){}
}
public class DrawActivityData : DrawActivityDataBase
{
	public DrawActivityData(){}
}
