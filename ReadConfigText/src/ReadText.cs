/*
 * Returns the text of a Resources asset, or null when nothing loads as a TextAsset.
 */
using UnityEngine;

namespace ReadConfigText {
public class ReadText {

    public static string Load(string fileName) {
        TextAsset binData = Resources.Load(fileName) as TextAsset ;
        if(binData == null) {
            return null;
        }
        return binData.text;
    }
}
}
