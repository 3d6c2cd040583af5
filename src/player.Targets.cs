/*
 * Chooses skill targets for a unit along the x axis and writes the result into the skill: one
 * locked target in skill.to, an aim point in skill.toPos and a hit list in skill.toList.
 * chooseTarget switches on skill.skillAction.origin. Most origins first pick one anchor unit from
 * a candidate list, skipping units whose status is 4 or 6. The anchor may be the nearest, the
 * farthest, the lowest life ratio, the highest dmgsteal, the frontmost or a random unit. When
 * rangeType is 1 the skill locks onto that anchor; otherwise it gathers every living unit inside a
 * tile window around it. Several origins replace the passed list with m.attackList or m.hitList
 * according to group. Random picks are recorded to, or replayed from, PlaybackManager, keyed by
 * hero, group and fight count.
 */
using UnityEngine;
using System.Collections;
using System.Security.Cryptography;
using System.Collections.Generic;
using System;
using System.Linq;

public partial class player : unit
{

	/// <summary>
	/// Appends to skill.toList without clearing it first, so anything already in the list stays;
	/// only origin 16 later clears it. obj is the candidate list for every origin that does not
	/// replace it. An origin outside 1 to 23 leaves the skill unchanged. Most origins that find no
	/// living anchor break early and leave to and toPos as they were.
	/// </summary>
	public void chooseTarget (skillsData skill, ArrayList obj)
	{
		// Window bounds use skillAction.begin, end and offset as tile counts multiplied by
		// m.tileW, measured from an anchor's x.
		switch (skill.skillAction.origin) {
			case 1:
				float begin1, end1;
				// rangeType 1 targets the caster itself: toPos is its own position and to is its
				// own GameObject.
				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = transform.position;
					skill.to = gameObject;
				} else {
					// camp 1 swaps obj for m.attackList when group is 0 and m.hitList otherwise;
					// any other camp keeps the list passed in.
					if (skill.skillAction.camp == 1) {
						if (group == 0) {
							obj = m.attackList;
						} else {
							obj = m.hitList;
						}
					}

					begin1 = 0;
					end1 = 0;
					// The window runs begin to end tiles ahead in the facing direction and is
					// mirrored when direction is not 1. With x 10, tileW 2, begin 1 and end 3, it
					// is [12, 16] when facing 1 and [4, 8] otherwise. In the mirrored case, end is
					// taken from begin and begin from end, so begin1 stays the lower bound.
					if (direction == 1) {
						begin1 = transform.position.x + m.tileW * skill.skillAction.begin;
						end1 = transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end1 = transform.position.x - m.tileW * skill.skillAction.begin;
						begin1 = transform.position.x - m.tileW * skill.skillAction.end;
					}
					// An area hit leaves to null and aims at the caster's own position; toList
					// gets each living unit whose x lies inside the closed window.
					skill.to = null;
					skill.toPos = transform.position;
					foreach (GameObject c in obj) {
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6) {
							continue;
						}
						if (c.transform.position.x >= begin1 && c.transform.position.x <= end1) {
							skill.toList.Add (c);
						}
					}
				}


				break;
			case 2:
				// Nearest living unit by horizontal distance; the strict < keeps the earlier unit
				// on a tie.
				float closeDis = 0f;
				GameObject closeTarget = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;

					float dis = Mathf.Abs (c.transform.position.x - transform.position.x);
					if (closeTarget == null) {
						closeTarget = c;
						closeDis = dis;
					} else {
						if (dis < closeDis) {
							closeDis = dis;
							closeTarget = c;
						}
					}
				}
				if (closeTarget == null)
					break;

				// Single-target skills lock onto the nearest unit and aim at its position.
				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = closeTarget.transform.position;
					skill.to = closeTarget;
				} else {

					// The window is centred on the nearest unit but still oriented by the caster's
					// direction, not the target's.
					float begin2 = 0, end2 = 0;
					if (direction == 1) {
						begin2 = closeTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end2 = closeTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end2 = closeTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin2 = closeTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}

					// The anchor is added first whatever the window covers, and the loop below
					// skips it, so it is never listed twice.
					skill.toList.Add (closeTarget);

					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;

						if (closeTarget == c) {
							continue;
						}
						if (c.transform.position.x >= begin2 && c.transform.position.x <= end2) {
							skill.toList.Add (c);
						}
					}
					// to is cleared, so only toList carries the hits, while toPos aims at the
					// anchor.
					skill.toPos = closeTarget.transform.position;
					skill.to = null;
				}
				break;
			case 3:
				float minLife = 0f;

				GameObject minTarget = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					// The life ratio divides a candidate's life by its maxLife plus the maxLife of
					// this caster's buff7 and buff8, so the same buff amount is added for every
					// candidate.
					float newLife = c.GetComponent<player> ().life / (c.GetComponent<player> ().maxLife + buff7.u.maxLife + buff8.u.maxLife);;
					if (minTarget == null) {
						minTarget = c;
						minLife = newLife;
					} else {

						// Strict < keeps the first unit when ratios tie.
						if (newLife < minLife) {
							minLife = newLife;
							minTarget = c;
						}
					}
				}
				if (minTarget == null)
					break;

				// For a single target, the aim point moves offset tiles along the target's own
				// facing. With offset 1 and tileW 2, a target at x 10 facing 1 gives toPos.x 12,
				// and one facing the other way gives 8.
				if (skill.skillInfo.rangeType == 1) {
					float offset = 0;
					if (minTarget.GetComponent<player> ().direction == 1) {
						offset = skill.skillAction.offset * m.tileW;
					} else {
						offset = -skill.skillAction.offset * m.tileW;
					}

					skill.toPos = minTarget.transform.position;
					skill.toPos.x += offset;
					skill.to = minTarget;
				} else {
					// Unlike origin 2, the anchor is not added on its own. With a positive tileW,
					// it enters toList only if begin is at most 0 and end at least 0, so its x
					// falls inside its own window.
					float begin3 = 0, end3 = 0;
					if (direction == 1) {
						begin3 = minTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end3 = minTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end3 = minTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin3 = minTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin3 && c.transform.position.x <= end3) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = minTarget.transform.position;
					skill.to = null;
				}
			
				minTarget = null;
				break;
			case 4:
				// Same lowest-ratio search as origin 3, but always over m.attackList for group 0
				// or m.hitList otherwise, and a single target gets no offset.
				if (group == 0) {
					obj = m.attackList;
				} else {
					obj = m.hitList;
				}
				minLife = 0f;
				minTarget = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float newLife = c.GetComponent<player> ().life / (c.GetComponent<player> ().maxLife + buff7.u.maxLife + buff8.u.maxLife);
					if (minTarget == null) {
						minTarget = c;
						minLife = newLife;
					} else {

						if (newLife < minLife) {
							minLife = newLife;
							minTarget = c;
						}
					}
				}
				if (minTarget == null)
					break;

				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = minTarget.transform.position;
					skill.to = minTarget;
				} else {
					float begin3 = 0, end3 = 0;
					if (direction == 1) {
						begin3 = minTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end3 = minTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end3 = minTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin3 = minTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin3 && c.transform.position.x <= end3) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = minTarget.transform.position;
					skill.to = null;
				}

				minTarget = null;
				break;
			case 5:
				// Picks the living unit with the largest dmgsteal; the strict > keeps the first on
				// a tie.
				float maxStealDmg = 0f;
				GameObject maxStealTarget = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float newStealDmg = c.GetComponent<player> ().dmgsteal;
					if (maxStealTarget == null) {
						maxStealTarget = c;
						maxStealDmg = newStealDmg;
					} else {
						if (newStealDmg > maxStealDmg) {
							maxStealDmg = newStealDmg;
							maxStealTarget = c;
						}
					}
				}
				if (maxStealTarget == null)
					break;

				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = maxStealTarget.transform.position;
					skill.to = maxStealTarget;
				} else {
					float begin3 = 0, end3 = 0;
					if (direction == 1) {
						begin3 = maxStealTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end3 = maxStealTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end3 = maxStealTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin3 = maxStealTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin3 && c.transform.position.x <= end3) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = maxStealTarget.transform.position;
					skill.to = null;
				}

				maxStealTarget = null;
				break;
			case 6:

				List<GameObject> randomList = new List<GameObject> ();

				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					
					randomList.Add (c);
				}

				if (randomList.Count <= 0)
					break;
				
				// Random.Range with int bounds excludes the upper bound, so r runs from 0 to
				// Count-1 over living units only.
				int r = UnityEngine.Random.Range (0, randomList.Count);
				int r111 = r;
				string cacheKey = "CT6";
				// While recording and not replaying, the roll is stored under key CT6 with the
				// current fight count. During playback, the stored value for that fight count
				// replaces the roll, and -1 falls back to the roll made here.
				if (dataCache.Instance.isRecordReport && !dataCache.Instance.isPlaybackReport) {
					int count = dataCache.Instance.getFightCount (heroId, group, false);
					PlaybackManager.instance.AddFightCountRecord (heroId, group, count, r, cacheKey);
				}
				if (dataCache.Instance.isPlaybackReport) {
					int count = dataCache.Instance.getFightCount (heroId, group, false);
					r = PlaybackManager.instance.GetFightCountValue (heroId, group, count, cacheKey, false);
					if (r == -1) {
						r = r111;
					}
				}
				GameObject randomTarget;
				// A replayed index past the end reverts to the local roll. Any other bad index,
				// such as a negative one, throws, and the catch takes the first living unit.
				try {
					if (r >= randomList.Count) {
						r = r111;
					}
					randomTarget = randomList [r];
				} catch {
					randomTarget = randomList [0];
				}
					

				// From here on, a random anchor is handled like the other anchors: locked when
				// rangeType is 1, else the centre of a window oriented by the caster's direction.
				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = randomTarget.transform.position;
					skill.to = randomTarget;
				} else {
					float begin3 = 0, end3 = 0;
					if (direction == 1) {
						begin3 = randomTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end3 = randomTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end3 = randomTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin3 = randomTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin3 && c.transform.position.x <= end3) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = randomTarget.transform.position;
					skill.to = null;
				}

				randomList.Clear ();
				randomList = null;
				randomTarget = null;
				break;
			case 7:

				// Same random pick as origin 6, but over m.attackList for group 0 or m.hitList
				// otherwise, and recorded under its own cache key.
				if (group == 0) {
					obj = m.attackList;
				} else {
					obj = m.hitList;
				}
				List<GameObject> randomList2 = new List<GameObject> ();

				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					
					randomList2.Add (c);
				}

				if (randomList2.Count <= 0)
					break;

				int rr = UnityEngine.Random.Range (0, randomList2.Count);
				int rr111 = rr;
				string cacheKey2 = "CT7";
				if (dataCache.Instance.isRecordReport && !dataCache.Instance.isPlaybackReport) {
					int count = dataCache.Instance.getFightCount (heroId, group, false);
					PlaybackManager.instance.AddFightCountRecord (heroId, group, count, rr, cacheKey2);
				}
				if (dataCache.Instance.isPlaybackReport) {
					int count = dataCache.Instance.getFightCount (heroId, group, false);
					rr = PlaybackManager.instance.GetFightCountValue (heroId, group, count, cacheKey2, false);
					if (rr == -1) {
						rr = rr111;
					}
				}
				GameObject randomTarget2;
				try {
					if (rr >= randomList2.Count) {
						rr = rr111;
					}
					randomTarget2 = randomList2 [rr];
				} catch {
					randomTarget2 = randomList2 [0];
				}



				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = randomTarget2.transform.position;
					skill.to = randomTarget2;
				} else {
					float begin3 = 0, end3 = 0;
					if (direction == 1) {
						begin3 = randomTarget2.transform.position.x + m.tileW * skill.skillAction.begin;
						end3 = randomTarget2.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end3 = randomTarget2.transform.position.x - m.tileW * skill.skillAction.begin;
						begin3 = randomTarget2.transform.position.x - m.tileW * skill.skillAction.end;
					}

					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin3 && c.transform.position.x <= end3) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = randomTarget2.transform.position;
					skill.to = null;
				}

				randomList2.Clear ();
				randomList2 = null;
				randomTarget2 = null;
				break;
			case 8:
				// maxList, which locates the anchor, is always the group's list. useSkillList,
				// which is searched for hits, is that same list when camp is 1 and the other list
				// otherwise.
				ArrayList useSkillList = null;
				ArrayList maxList = null;
				if (group == 0) {
					maxList = m.attackList;
					if (skill.skillAction.camp == 1) {
						useSkillList = m.attackList;
					} else {
						useSkillList = m.hitList;
					}
				} else {
					maxList = m.hitList;
					if (skill.skillAction.camp == 1) {
						useSkillList = m.hitList;
					} else {
						useSkillList = m.attackList;
					}
				}

				float frontX = 0f;
				GameObject frontTarget = null;
				foreach (GameObject c in maxList) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;

					// A frontX of 0 means no candidate yet: each living unit replaces the
					// candidate while frontX is 0, so a unit standing exactly at x 0 is
					// overwritten by the next one.
					if (frontX == 0f) {
						frontTarget = c;
						frontX = c.transform.position.x;
					} else if (group == 0) {
						if (c.transform.position.x > frontX) {
							frontX = c.transform.position.x;
							frontTarget = c;
						}
					} else {
						if (c.transform.position.x < frontX) {
							frontX = c.transform.position.x;
							frontTarget = c;
						}
					}
				}
				if (frontTarget == null)
					break;

				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = frontTarget.transform.position;
					skill.to = frontTarget;
				} else {
					// The window is placed around the front unit but filled from useSkillList, so
					// the hits can come from a different list than the anchor.
					float begin8 = 0, end8 = 0;
					if (direction == 1) {
						begin8 = frontTarget.transform.position.x + m.tileW * skill.skillAction.begin;
						end8 = frontTarget.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end8 = frontTarget.transform.position.x - m.tileW * skill.skillAction.begin;
						begin8 = frontTarget.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in useSkillList) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin8 && c.transform.position.x <= end8) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = frontTarget.transform.position;
					skill.to = null;
				}

				frontTarget = null;
				useSkillList = null;
				maxList = null;
				break;
			case 9:
				// The caster always goes into toList first. It is followed, if one exists, by the
				// living unit of the group's list with the lowest life ratio other than itself. to
				// is null and toPos is the caster's position.
				if (group == 0) {
					obj = m.attackList;
				} else {
					obj = m.hitList;
				}
				float minLife9 = 0f;
				GameObject minTarget9 = null;
				skill.toList.Add (gameObject);
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					
					// Skipping self keeps the caster from being picked and listed twice.
					if (c == gameObject) {
						continue;
					}

					float newLife9 = c.GetComponent<player> ().life / (c.GetComponent<player> ().maxLife + buff7.u.maxLife + buff8.u.maxLife);;
					if (minTarget9 == null) {
						minTarget9 = c;
						minLife9 = newLife9;
					} else {

						if (newLife9 < minLife9) {
							minLife9 = newLife9;
							minTarget9 = c;
						}
					}
				}

				if (minTarget9 != null)
					skill.toList.Add (minTarget9);
				skill.toPos = transform.position;
				skill.to = null;
				minTarget9 = null;
				break;
			case 10:
				// Finds the nearest and second-nearest living units by horizontal distance; a
				// value of 0 in minLife10 or closeDis10 stands for unset.
				float minLife10 = 0f,
					closeDis10 = 0f;
				GameObject minTarget10 = null;
				GameObject closeTarget10 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;

					if (minLife10 == 0f) {
						minLife10 = Mathf.Abs (c.transform.position.x - transform.position.x);
						minTarget10 = c;
					} else {
						// A nearer unit demotes the current nearest to second place. With
						// distances 5, 3 and 4 in list order, 5 seeds the nearest and 3 demotes
						// it. 4 is not below 3 but is below 5, so the result is the units at 3 and
						// 4.
						float newDis10 = Mathf.Abs (c.transform.position.x - transform.position.x);
						if (newDis10 < minLife10) {
							closeDis10 = minLife10;
							closeTarget10 = minTarget10;
							minLife10 = newDis10;
							minTarget10 = c;
						} else {
							if (closeDis10 == 0f) {
								closeTarget10 = c;
								closeDis10 = newDis10;
							} else {
								if (newDis10 < closeDis10 && newDis10 >= minLife10) {
									closeTarget10 = c;
									closeDis10 = newDis10;
								}
							}
						}
					}
				}
				// toList holds the nearest, then the second. toPos follows the nearest and is left
				// untouched if no unit lived.
				if (minTarget10 != null)
					skill.toList.Add (minTarget10);
				if (closeTarget10 != null)
					skill.toList.Add (closeTarget10);
				if (minTarget10 != null)
					skill.toPos = minTarget10.transform.position;
				skill.to = null;
				closeTarget10 = null;
				minTarget10 = null;
				break;

			case 11:
				// Takes every living unit in obj; toPos is set to the world origin and to is set
				// to null.
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					skill.toList.Add (c);
				}

				skill.toPos = Vector3.zero;
				skill.to = null;
				break;
			case 12:

				float begin12 = 0, end12 = 0;
				// The window sits around the caster, shifted offset tiles forward, and toPos is
				// the shifted point. With x 10, tileW 2, begin 0, end 2 and offset 1, facing 1
				// gives [12, 16] and toPos.x 12; otherwise it gives [4, 8] and toPos.x 8.
				if (direction == 1) {
					begin12 = transform.position.x + m.tileW * skill.skillAction.begin + m.tileW * skill.skillAction.offset;
					end12 = transform.position.x + m.tileW * skill.skillAction.end + m.tileW * skill.skillAction.offset;
					skill.toPos = transform.position + new Vector3 (m.tileW * skill.skillAction.offset, 0, 0);
				} else {
					end12 = transform.position.x - m.tileW * skill.skillAction.begin - m.tileW * skill.skillAction.offset;
					begin12 = transform.position.x - m.tileW * skill.skillAction.end - m.tileW * skill.skillAction.offset;
					skill.toPos = transform.position - new Vector3 (m.tileW * skill.skillAction.offset, 0, 0);
				}
				skill.to = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					
					if (c.transform.position.x >= begin12 && c.transform.position.x <= end12) {
						skill.toList.Add (c);
					}
				}
				break;
			case 13:
				// Farthest living unit: the signed x difference is stored but only its absolute
				// value is compared, and strict > keeps the first unit on a tie.
				float minLife13 = 0f;
				GameObject minTarget13 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float abs_x = c.transform.position.x - transform.position.x;
					if (minTarget13 == null) {
						minTarget13 = c;
						minLife13 = abs_x;
					} else if ((Mathf.Abs (abs_x) > Mathf.Abs (minLife13))) {
						minLife13 = abs_x;
						minTarget13 = c;
					}
				}
				if (minTarget13 == null)
					break;

				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = minTarget13.transform.position;
					skill.to = minTarget13;
				} else {

					float begin13 = 0, end13 = 0;
					if (direction == 1) {
						begin13 = minTarget13.transform.position.x + m.tileW * skill.skillAction.begin;
						end13 = minTarget13.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end13 = minTarget13.transform.position.x - m.tileW * skill.skillAction.begin;
						begin13 = minTarget13.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin13 && c.transform.position.x <= end13) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = minTarget13.transform.position;
					skill.to = null;
				}

				minTarget13 = null;
				break;
			case 14:
				// Nearest living unit, like origin 2, but the aim point moves offset tiles along
				// the target's facing in both branches; the hit window itself is not shifted.
				float minLife14 = 0f;
				GameObject minTarget14 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float abs_x = c.transform.position.x - transform.position.x;
					if (minTarget14 == null) {
						minTarget14 = c;
						minLife14 = abs_x;
					} else if ((Mathf.Abs (abs_x) < Mathf.Abs (minLife14))) {
						minLife14 = abs_x;
						minTarget14 = c;
					}
				}
				if (minTarget14 == null)
					break;
				float offset14 = 0;
				if (minTarget14.GetComponent<player> ().direction == 1) {
					offset14 = skill.skillAction.offset * m.tileW;
				} else {
					offset14 = -skill.skillAction.offset * m.tileW;
				}

				if (skill.skillInfo.rangeType == 1) {
					skill.toPos = minTarget14.transform.position;
					skill.toPos.x += offset14;
					skill.to = minTarget14;
				} else {

					float begin14 = 0, end14 = 0;
					if (direction == 1) {
						begin14 = minTarget14.transform.position.x + m.tileW * skill.skillAction.begin;
						end14 = minTarget14.transform.position.x + m.tileW * skill.skillAction.end;
					} else {
						end14 = minTarget14.transform.position.x - m.tileW * skill.skillAction.begin;
						begin14 = minTarget14.transform.position.x - m.tileW * skill.skillAction.end;
					}
					foreach (GameObject c in obj) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						if (c.transform.position.x >= begin14 && c.transform.position.x <= end14) {
							skill.toList.Add (c);
						}
					}
					skill.toPos = minTarget14.transform.position;
					skill.toPos.x += offset14;
					skill.to = null;
				}
			
				minTarget14 = null;
				break;
			case 15:


				// The nearest living unit becomes to and toPos and heads toList, followed by every
				// other living unit in obj. When none lives, both loops add nothing and to and
				// toPos keep their previous values.
				float close15 = 0f;
				GameObject closeTarget15 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float abs_x = c.transform.position.x - transform.position.x;
					if (closeTarget15 == null) {
						closeTarget15 = c;
						close15 = abs_x;
					} else if ((Mathf.Abs (abs_x) < Mathf.Abs (close15))) {
						close15 = abs_x;
						closeTarget15 = c;
					}
				}
				if (closeTarget15 != null) {
					skill.toPos = closeTarget15.transform.position;
					skill.to = closeTarget15;
					skill.toList.Add (closeTarget15);
				}

				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					// The reference check keeps the nearest unit from appearing twice.
					if (c == closeTarget15) {
						continue;
					}
					skill.toList.Add (c);
				}

				closeTarget15 = null;
				break;
			case 16:
				// Ends with toList holding the nearest unit plus one randomly chosen other entry,
				// or the nearest alone when no other living unit is listed.
				float close16 = 0f;
				GameObject closeTarget16 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float abs_x = c.transform.position.x - transform.position.x;
					if (closeTarget16 == null) {
						closeTarget16 = c;
						close16 = abs_x;
					} else if ((Mathf.Abs (abs_x) < Mathf.Abs (close16))) {
						close16 = abs_x;
						closeTarget16 = c;
					}
				}
				if (closeTarget16 == null)
					break;
				skill.toPos = closeTarget16.transform.position;
				skill.to = closeTarget16;

				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					if (c == closeTarget16) {
						continue;
					}
					// The candidates for the second target are collected in toList itself, after
					// anything it held on entry.
					skill.toList.Add (c);
				}

				// With no candidate, the list becomes just the nearest unit.
				if (skill.toList.Count == 0) {
					skill.toList.Clear ();
					skill.toList.Add (closeTarget16);
				} else {
					// Same record and playback scheme as origin 6 under its own key, except that a
					// missing replay value (-1) becomes index 0 rather than the local roll.
					int r16 = UnityEngine.Random.Range (0, skill.toList.Count);
					int r16First = r16;
					string cacheKey16 = "CT16";
					if (dataCache.Instance.isRecordReport && !dataCache.Instance.isPlaybackReport) {
						int count = dataCache.Instance.getFightCount (heroId, group, false);
						PlaybackManager.instance.AddFightCountRecord (heroId, group, count, r16, cacheKey16);
					}
					if (dataCache.Instance.isPlaybackReport) {
						int count = dataCache.Instance.getFightCount (heroId, group, false);
						r16 = PlaybackManager.instance.GetFightCountValue (heroId, group, count, cacheKey16, false);
						if (r16 == -1) {
							r16 = 0;
						}
					}
					GameObject secondTarget;
					try {
						if (r16 >= skill.toList.Count) {
							r16 = r16First;
						}
						secondTarget = skill.toList [r16];
					} catch {
						secondTarget = skill.toList [0];
					}
					// The candidates are discarded and replaced by exactly two entries: the
					// nearest, then the random pick.
					skill.toList.Clear ();
					skill.toList.Add (closeTarget16);
					skill.toList.Add (secondTarget);
					secondTarget = null;
				}
				closeTarget16 = null;
				break;
			case 17:
				// Produces the same list as origin 15: the nearest unit first, then every other
				// living unit in obj.
				float close17 = 0f;
				GameObject closeTarget17 = null;
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					float abs_x = c.transform.position.x - transform.position.x;
					if (closeTarget17 == null) {
						closeTarget17 = c;
						close17 = abs_x;
					} else if ((Mathf.Abs (abs_x) < Mathf.Abs (close17))) {
						close17 = abs_x;
						closeTarget17 = c;
					}
				}
				if (closeTarget17 == null)
					break;
				
				skill.toPos = closeTarget17.transform.position;
				skill.to = closeTarget17;
				skill.toList.Add (closeTarget17);
				foreach (GameObject c in obj) {
					//ignore the target that is dying
					if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
						continue;
					if (c == closeTarget17) {
						continue;
					}
					skill.toList.Add (c);
				}

				closeTarget17 = null;
				break;
			case 18:
				// Lists every living unit of m.attackList for group 0 or m.hitList otherwise; obj
				// is ignored and to and toPos are left as they were.
				if (group == 0) {
					foreach (GameObject c in m.attackList) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						skill.toList.Add (c);
					}				
				} else {
					foreach (GameObject c in m.hitList) {
						//ignore the target that is dying
						if (c.GetComponent<player> ().status == 4 || c.GetComponent<player> ().status == 6)
							continue;
						skill.toList.Add (c);
					}				
				}
				break;
			case 19:	
				// Origins 19 to 22 pass the group's list, the values 1, 2, 3 and 0 respectively,
				// and the skill to GetHeroOfCountry, leaving the selection to that method.
				ArrayList findObjShu = group == 0 ? m.attackList : m.hitList;
				GetHeroOfCountry (findObjShu, 1, skill);
				findObjShu = null;
				break;
			case 20:
				ArrayList findObjWei = group == 0 ? m.attackList : m.hitList;
				GetHeroOfCountry (findObjWei, 2, skill);
				findObjWei = null;
				break;
			case 21:
				ArrayList findObjShi = group == 0 ? m.attackList : m.hitList;
				GetHeroOfCountry (findObjShi, 3, skill);
				findObjShi = null;
				break;
			case 22:
				ArrayList findObjShu2 = group == 0 ? m.attackList : m.hitList;
				GetHeroOfCountry (findObjShu2, 0, skill);
				findObjShu2 = null;


				break;
			case 23:
				ArrayList findObjAll = group == 0 ? m.attackList : m.hitList;
				// Calls GetHeroOfCountry once for each of 0 to 3 on the same list and skill, in
				// the order of origins 22, 19, 20 and 21.
				for (int i = 0; i < 4; i++) {
					GetHeroOfCountry (findObjAll, i, skill);
				}
				findObjAll = null;

				break;
		}

	}





}
