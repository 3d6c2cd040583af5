/*
 * Adds nothing to ChatBlackDataBase, so all of its data is inherited.
 */
using UnityEngine;

public class ChatBlackData : ChatBlackDataBase {
}
