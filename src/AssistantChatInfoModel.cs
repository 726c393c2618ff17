/*
 * Looks up a localized assistant line for a scene and a method in AssistantChatInfoData, and
 * returns an empty string when no entry matches.
 */
using System;
using System.Collections.Generic;

public class AssistantChatInfoModel {

    public AssistantChatInfoModel() {
    }

    /// <summary>
    /// Throws if method is null, since Equals is called on it.
    /// </summary>
    public static string GetChatInfo(string scene, string method) {

        for (int i = 0; i < AssistantChatInfoData.datas.Length; i++) {
            AssistantChatInfo[] aci = AssistantChatInfoData.datas[i];
            // When a group matches but holds no entry with the method, the loop goes on to later
            // groups rather than stopping.
            if (aci[0].Scene.Equals(scene)) {

                if (method.Equals(AssistantChatInfo.MethodEnum.random.ToString())) {
                    List<AssistantChatInfo> chats = new List<AssistantChatInfo>();
                    foreach (AssistantChatInfo tmp in aci) {
                        if (tmp.Method.Equals(method)) {
                            chats.Add(tmp);
                        }
                    }

                    if (chats.Count > 0) {
                        // UnityEngine.Random.Range with int arguments excludes the maximum, so the
                        // index falls in 0..Count-1; with 12 main entries it is 0 to 11.
                        return i18n.GetString(chats[UnityEngine.Random.Range(0, chats.Count)].ChatId);
                    } else {
                        return string.Empty;
                    }

                }

                // Methods other than random return the first matching entry, so a duplicate method
                // within a scene is never reached.
                foreach (AssistantChatInfo tmp in aci) {
                    if (tmp.Method.Equals(method)) {
                        return i18n.GetString(tmp.ChatId);
                    }
                }
            }
        }

        return string.Empty;


    }

}
