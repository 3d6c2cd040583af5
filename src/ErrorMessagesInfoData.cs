/*
 * Adds no members; StaticData loads these into errorDictionary, given the errorcode field.
 */
using UnityEngine;

public class ErrorMessagesInfoData : ErrorMessagesInfoDataBase
{
    public ErrorMessagesInfoData() { }
}
