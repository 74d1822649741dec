/*
 * Returns one prefecture name joined to one municipality name, either a real pair or a mismatched
 * one. It uses lists and a lookup built beforehand by the caller.
 */
using System;
using System.Collections.Generic;

namespace JalreZa {
    public static class CHIMEI_CALC {
        /// <param name="isreal">実在する地名ならTRUE、偽物ならFALSE</param>
        public static string prefcity(bool isreal, List<string> preflist, List<string> citylist, Dictionary<string, List<string>> prefTOcity) {
            string ret;
            while (true) { //falseの場合は実在する地名にならないようにしなきゃいけないので
                preflist = GENERIC.STRING.shuffle(preflist);
                citylist = GENERIC.STRING.shuffle(citylist);
                if (isreal == true) {
                    string pref = preflist[0];
                    // Every prefecture in preflist must be a key in prefTOcity, or this indexer
                    // throws KeyNotFoundException.
                    List<string> city = prefTOcity[pref];
                    city = GENERIC.STRING.shuffle(city);
                    ret = pref + city[0];
                    break;
                } else {
                    string pref = preflist[0];
                    string city = citylist[0];
                    // Retries with new shuffles until the city lies outside the prefecture's list.
                    // If every city belonged to every prefecture, this would loop forever.
                    if (prefTOcity[pref].Contains(city) == false) {
                        ret = pref + city;
                        break;
                    }
                }
            }
            return ret;
        }
    }
}
