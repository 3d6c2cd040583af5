/*
 * An empty type with only a parameterless constructor.
 */
using UnityEngine;

public class GuideBattle {

	public GuideBattle () {
	}
}
