using System;
using UnityEngine;

/// <summary>
/// Receives the Java plugin's replies, sent by UnitySendMessage to the game object named
/// "AndroidMessageManager", and raises them as events.
/// </summary>
public class AndroidIOSMessageManager : MonoBehaviour
{
    private static AndroidIOSMessageManager m_instance;

    public event Action<string> onRespFormAndroidWechatCallBack;
    public event Action<string> onReqFormAndroidWechatCallBack;
    public event Action<string> onPayResqFormAndroidWechatCallBack;

    /// <summary>
    /// The manager of the scene's "AndroidMessageManager" object; made when the scene has none.
    /// </summary>
    public static AndroidIOSMessageManager getInstance()
    {
        if (m_instance == null)
        {
            GameObject go = GameObject.Find("AndroidMessageManager");
            m_instance = go != null ? go.GetComponent<AndroidIOSMessageManager>() : null;
            if (m_instance == null)
            {
                m_instance = new GameObject("AndroidMessageManager").AddComponent<AndroidIOSMessageManager>();
            }
        }

        return m_instance;
    }

    public void onRespFormAndroidWechat(string json)
    {
        if (onRespFormAndroidWechatCallBack != null)
        {
            onRespFormAndroidWechatCallBack(json);
        }
    }

    public void onReqFormAndroidWechat(string json)
    {
        if (onReqFormAndroidWechatCallBack != null)
        {
            onReqFormAndroidWechatCallBack(json);
        }
    }

    public void onPayRespFormAndroidWechat(string json)
    {
        if (onPayResqFormAndroidWechatCallBack != null)
        {
            onPayResqFormAndroidWechatCallBack(json);
        }
    }
}
