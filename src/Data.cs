/*
 * Base type for table and message records, with reflection helpers that copy public instance
 * fields from one object to another. CreateObject and CreateList build typed copies through
 * CopyValue, ListToDic keys those copies by one or two field values, and SetData copies into an
 * existing object. Each copy ends by calling InitData, so subclasses can finish their setup.
 * ToString prints records, lists and plain values recursively.
 */
using ProtoBuf.Meta;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
public class Data {
	#region parser tools
    public Data root;

    public Data() {
    }

    protected virtual void InitData(){
    }

    public void SetData(object data) {
        CopyValue(data, this);
    }

    public override string ToString() {
        return ToString(this);
    }

    public static string ToString(object data) {
        string content = String.Empty;
        if (data is IList || data is Array) {
            content += "[";
            // Arrays implement IList, so this cast covers both cases, and each element is followed
            // by a newline.
            foreach (object o in data as IList) {
                content += ToString(o) + "\n";
            }
            content += "]";
        }
        else if (data is Data) {
            Type type = data.GetType();
            // Only public fields are printed; properties are skipped.
            FieldInfo[] fieldInfos = type.GetFields();
            foreach (FieldInfo info in fieldInfos) {
                object value = info.GetValue(data);
                content += info.Name + ":" + ToString(value) + "\n";
            }
        }
        else {
            // A null value yields a null string, which the concatenations above treat as empty.
            content = (data == null ? null : data.ToString());
        }

        return content;
    }

    

    public static void CopyValue(object source, object target) {
        // Field objects come from the source type, so the target must be of that type or derived
        // from it. Values are assigned directly, so reference fields such as lists end up shared
        // between source and target.
        FieldInfo[] infos = source.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public);
        foreach (FieldInfo info in infos) {
            info.SetValue(target, info.GetValue(source));
        }

        // InitData runs only after all fields are set, so overrides see the complete record.
        if (target is Data) {
            (target as Data).InitData();
        }
    }

    public static T CreateObject<T>(object source) {
        // T needs a public constructor with no parameters.
        T result = (T)System.Activator.CreateInstance(typeof(T));
        CopyValue(source, result);
        return result;
    }

    public static List<T> CreateList<T>(System.Collections.IEnumerable sourceList) {
        List<T> result = new List<T>();
        Type genericType = null;
        foreach (var item in sourceList) {
            if (genericType == null) {
                genericType = item.GetType();
            }
            result.Add(CreateObject<T>(item));
        }
        return result;
        
    }

    /// <summary>
    /// With fieldId2, the key is a string such as "5_2", built from an id of 5 and a second field
    /// of 2. Without it, the raw field value is the key. Field lookups use the first item's type,
    /// and a repeated key throws ArgumentException from Dictionary.Add.
    /// </summary>
    public static Dictionary<object, T>  ListToDic<T>(System.Collections.IEnumerable sourceList, string fieldId = "id",string fieldId2 = null) {
        Dictionary<object, T> result = new Dictionary<object, T>();
        Type genericType = null;
        FieldInfo theId = null;
        FieldInfo theId2 = null;
        foreach (var item in sourceList) {
            if (genericType == null) {
                genericType = item.GetType();
                theId = genericType.GetField(fieldId);
                if (fieldId2 != null) {
                    theId2 = genericType.GetField(fieldId2);
                }
            }
            T value = CreateObject<T>(item);
            object key = theId.GetValue(item);
            if (fieldId2 != null) {
                object key2 = theId2.GetValue(item);
                key = key.ToString() + "_" + key2.ToString();
            }
            result.Add(key, value);
        }
        return result;

    }
	#endregion
}
